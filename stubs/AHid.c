/*
 * AHid.c: a STAND-IN for the AHid USB HID driver (AHid.dll) and the WatchBP O3 and A200 blood-pressure
 * monitors behind it (vendor 0x04B4, product 0x5500). It is not the real driver nor a real device: it
 * answers the protocol that Vallerix/src/ComClass.cs defines, from a data file, so that Vallerix can
 * be tried under Mono/X11, where [DllImport("AHid.dll")] loads this libAHid.so.
 *
 * The driver calls are those MainForm declares. The window given to AHid_Init learns of a device change
 * (WM_DEVICECHANGE) and of each input report (AHID_DATARECEIVED, one message per 8-byte report, the
 * report readable when its message arrives) through X ClientMessages of type "_SWF_PostMessageAtom",
 * which Mono's Windows Forms turns into window messages. They are sent by the library's own thread on
 * its own X connection, a few ms apart.
 *
 * The stand-in makes no licence key and accepts none: AHid_Register answers AHID_LICENSE_ERROR until a
 * test calls AHidStub_License(). The other test calls: AHidStub_Plug(datafile) plugs in a device
 * described by a data file (see watchbp-o3.txt), AHidStub_Unplug() pulls it out. The device's state
 * lives in memory for one plug; the data file is never written.
 */
#include <X11/Xlib.h>
#include <ctype.h>
#include <pthread.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define AHID_OK              0
#define AHID_ATTACHED        1
#define AHID_REMOVED         2
#define AHID_NOT_LISTED      3
#define AHID_IO_ERROR        4
#define AHID_NOT_INITIALIZED 5
#define AHID_LICENSE_ERROR   6
#define AHID_OTHER_ERROR     7
#define AHID_WRONG_PARAMETER 8

#define WM_DEVICECHANGE          0x0219
#define AHID_DATARECEIVED        0x0465
#define DBT_DEVICEARRIVAL        0x8000
#define DBT_DEVICEREMOVECOMPLETE 0x8004

#define VID 0x04B4
#define PID 0x5500
#define REP_LEN 8
#define REP_IN  0
#define REP_OUT 1
#define MAX_PIPES 8
#define MAX_READINGS 100
#define QUEUE 1024          /* reports; an answer of MAX_READINGS records takes about 470 */
#define GAP_US 5000         /* between two posted messages */

typedef struct
{
    char date[11];          /* yymmddHHMM */
    unsigned sys, dia, pulse, afib, mam;
} Reading;

typedef struct
{
    char name[32];
    char id[12];            /* up to 11 characters */
    int has_settings;       /* an O3: answers 0x30..0x33; an A200 (no settings): answers 0x22 */
    unsigned settings[12];  /* StartOfDay StartOfNight Day_interval Night_interval Pill_memo
                               Highest_inflation_pressure options hi_sys low_sys hi_dia low_dia battery */
    int count;
    Reading readings[MAX_READINGS];
} Device;

typedef struct
{
    int used;
    unsigned vid, pid;
    unsigned char type;
} Pipe;

typedef struct
{
    long msg, wparam;
    unsigned char report[REP_LEN];
} Event;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t wake = PTHREAD_COND_INITIALIZER;
static Display *dpy;            /* used by the poster thread only, once AHid_Init has opened it */
static Atom post_atom;
static Window wnd;
static int licensed, plugged;
static Device dev;
static Pipe pipes[MAX_PIPES];
static Event events[QUEUE];                     /* messages still to post, in order */
static int ev_head, ev_count;
static unsigned char ready[QUEUE][REP_LEN];     /* input reports readable with AHid_Read */
static int rd_head, rd_count;
static unsigned char window4[4];                /* the last 4 bytes received, to spot 0x12 0x16 0x18 CMD */
static int arg_cmd, arg_len, arg_need;          /* a setting command's argument being received */
static char arg[80];

/* ---------------------------------------------------------------- the poster thread */

static void *poster(void *unused)
{
    (void)unused;
    for (;;)
    {
        pthread_mutex_lock(&lock);
        while (ev_count == 0)
            pthread_cond_wait(&wake, &lock);
        Event e = events[ev_head];
        ev_head = (ev_head + 1) % QUEUE;
        ev_count--;
        if (e.msg == AHID_DATARECEIVED)
        {
            if (rd_count == QUEUE)      /* nobody reads: the oldest report is lost */
            {
                rd_head = (rd_head + 1) % QUEUE;
                rd_count--;
            }
            memcpy(ready[(rd_head + rd_count) % QUEUE], e.report, REP_LEN);
            rd_count++;
        }
        Window w = wnd;
        pthread_mutex_unlock(&lock);

        XEvent x;
        memset(&x, 0, sizeof x);
        x.xclient.type = ClientMessage;
        x.xclient.display = dpy;
        x.xclient.window = w;
        x.xclient.message_type = post_atom;
        x.xclient.format = 32;
        x.xclient.data.l[0] = (long)w;
        x.xclient.data.l[1] = e.msg;
        x.xclient.data.l[2] = e.wparam;
        x.xclient.data.l[3] = 0;
        XSendEvent(dpy, w, False, NoEventMask, &x);
        XFlush(dpy);
        usleep(GAP_US);
    }
    return NULL;
}

/* called with the lock held */
static void post(long msg, long wparam, const unsigned char *report)
{
    if (ev_count == QUEUE)
        return;
    Event *e = &events[(ev_head + ev_count) % QUEUE];
    e->msg = msg;
    e->wparam = wparam;
    memset(e->report, 0, REP_LEN);
    if (report)
        memcpy(e->report, report, REP_LEN);
    ev_count++;
    pthread_cond_signal(&wake);
}

/* ---------------------------------------------------------------- the device */

/* device reports: byte 0 = number of valid bytes (1..7), then the bytes, zero padding */
static void send_bytes(const unsigned char *b, int n)
{
    for (int i = 0; i < n; i += 7)
    {
        unsigned char report[REP_LEN] = { 0 };
        int k = n - i < 7 ? n - i : 7;
        report[0] = (unsigned char)k;
        memcpy(report + 1, b + i, k);
        post(AHID_DATARECEIVED, 0, report);
    }
}

static void ack(void)
{
    unsigned char a = 0x06;
    send_bytes(&a, 1);
}

/* 0x06, the text, the sum of its characters modulo 256 as two hex digits */
static void answer(const char *text)
{
    static unsigned char buf[64 + 32 * MAX_READINGS];
    int n = (int)strlen(text);
    unsigned sum = 0;
    buf[0] = 0x06;
    for (int i = 0; i < n; i++)
    {
        buf[1 + i] = (unsigned char)text[i];
        sum += (unsigned char)text[i];
    }
    snprintf((char *)buf + 1 + n, 3, "%02X", sum % 256);
    send_bytes(buf, n + 3);
}

/* the id's characters hex-encoded, padded with 0x00 to `bytes` characters */
static int hex_id(char *out, int bytes)
{
    for (int i = 0; i < bytes; i++)
        sprintf(out + 2 * i, "%02X", i < (int)strlen(dev.id) ? (unsigned char)dev.id[i] : 0);
    return 2 * bytes;
}

static unsigned hex(const char *s, int n)
{
    char t[9] = { 0 };
    memcpy(t, s, n);
    return (unsigned)strtoul(t, NULL, 16);
}

static void command(int cmd)
{
    static char t[64 + 32 * MAX_READINGS];
    const unsigned *s = dev.settings;
    int n;
    switch (cmd)
    {
    case 0x28:                                  /* name */
        answer(dev.name);
        break;
    case 0x24:                                  /* patient id */
        hex_id(t, 11);
        answer(t);
        break;
    case 0x22:                                  /* A200 download */
    case 0x30:                                  /* O3 data */
        if ((cmd == 0x30) != dev.has_settings)
            return;
        n = sprintf(t, "%04X0000", dev.count);
        n += hex_id(t + n, 12);
        for (int i = 0; i < dev.count; i++)
        {
            const Reading *r = &dev.readings[i];
            unsigned word = r->sys | r->dia << 10 | r->pulse << 20;
            n += sprintf(t + n, "%s000000%08X%02X000000", r->date, word, (r->afib ? 1 : 0) | (r->mam ? 2 : 0));
        }
        answer(t);
        break;
    case 0x31:                                  /* settings */
        if (!dev.has_settings)
            return;
        sprintf(t, "%02X%02X%02X%02X%02X%04X%02X%02X%02X%02X%02X%02X",
                s[0], s[1], s[2], s[3], s[4], s[5], s[6], s[7], s[8], s[9], s[10], s[11]);
        answer(t);
        break;
    case 0x32:                                  /* write settings: 26 digits and the checksum follow */
    case 0x23:                                  /* set id: 64 digits and the checksum follow */
        if (cmd == 0x32 && !dev.has_settings)
            return;
        arg_cmd = cmd;
        arg_len = 0;
        arg_need = (cmd == 0x23 ? 64 : 26) + 2;
        ack();
        break;
    case 0x33:                                  /* clear the readings, the id stays */
        if (!dev.has_settings)
            return;
        dev.count = 0;
        ack();
        break;
    default:                                    /* unknown: no answer */
        break;
    }
}

/* a setting command's whole argument has come: a bad checksum gets no answer */
static void argument(void)
{
    int n = arg_need - 2;
    unsigned sum = 0;
    for (int i = 0; i < n; i++)
        sum += (unsigned char)arg[i];
    if (hex(arg + n, 2) != sum % 256)
        return;
    if (arg_cmd == 0x23)
    {
        memset(dev.id, 0, sizeof dev.id);
        for (int i = 0; i < 11; i++)            /* bytes 4..14 of the 32 */
            dev.id[i] = (char)hex(arg + 2 * (4 + i), 2);
    }
    else
    {
        static const int width[11] = { 2, 2, 2, 2, 2, 4, 2, 2, 2, 2, 2 };
        for (int i = 0, at = 0; i < 11; at += width[i], i++)   /* all but the battery */
            dev.settings[i] = hex(arg + at, width[i]);
    }
    ack();
}

/* one byte from the host */
static void feed(unsigned char c)
{
    if (arg_need)
    {
        if (isxdigit(c))
        {
            arg[arg_len++] = (char)c;
            if (arg_len == arg_need)
            {
                argument();
                arg_need = 0;
            }
            return;
        }
        arg_need = 0;                           /* not an argument after all: read it as a command */
    }
    memmove(window4, window4 + 1, 3);
    window4[3] = c;
    if (window4[0] == 0x12 && window4[1] == 0x16 && window4[2] == 0x18)
    {
        memset(window4, 0, sizeof window4);
        command(c);
    }
}

/* ---------------------------------------------------------------- the data file */

static int printable(const char *s)
{
    for (; *s; s++)
        if (*s < 0x20 || *s > 0x7E)
            return 0;
    return 1;
}

static int parse_line(char *key, char *v, Device *d)
{
    int end = 0;
    if (!strcmp(key, "name"))
    {
        if (!*v || !printable(v) || strlen(v) >= sizeof d->name)
            return 0;
        strcpy(d->name, v);
    }
    else if (!strcmp(key, "id"))
    {
        if (!printable(v) || strlen(v) > 11)
            return 0;
        strcpy(d->id, v);
    }
    else if (!strcmp(key, "settings"))
    {
        unsigned *s = d->settings;
        if (sscanf(v, "%u %u %u %u %u %u %u %u %u %u %u %u %n", s, s + 1, s + 2, s + 3, s + 4, s + 5,
                   s + 6, s + 7, s + 8, s + 9, s + 10, s + 11, &end) != 12 || v[end])
            return 0;
        for (int i = 0; i < 12; i++)
            if (s[i] > (i == 5 ? 0xFFFFu : 0xFFu))
                return 0;
        d->has_settings = 1;
    }
    else if (!strcmp(key, "reading"))
    {
        Reading *r = &d->readings[d->count];
        if (d->count == MAX_READINGS
            || sscanf(v, "%10s %u %u %u %u %u %n", r->date, &r->sys, &r->dia, &r->pulse, &r->afib, &r->mam, &end) != 6
            || v[end] || strlen(r->date) != 10 || strspn(r->date, "0123456789") != 10
            || r->sys > 1023 || r->dia > 1023 || r->pulse > 1023 || r->afib > 1 || r->mam > 1)
            return 0;
        d->count++;
    }
    else
        return 0;
    return 1;
}

/* AHID_OK, AHID_IO_ERROR if the file can't be read, AHID_WRONG_PARAMETER if a line is wrong */
static int load(const char *path, Device *d)
{
    char line[256];
    int ok = 1;
    FILE *f = path ? fopen(path, "r") : NULL;
    if (!f)
        return AHID_IO_ERROR;
    memset(d, 0, sizeof *d);
    while (ok && fgets(line, sizeof line, f))
    {
        line[strcspn(line, "\r\n")] = 0;
        char *key = line + strspn(line, " \t");
        char *v = strchr(key, '=');
        if (!*key || *key == '#')
            continue;
        if (!v)
            ok = 0;
        else
        {
            *v++ = 0;
            v += strspn(v, " \t");
            for (char *e = v + strlen(v); e > v && (e[-1] == ' ' || e[-1] == '\t'); )
                *--e = 0;
            ok = parse_line(key, v, d);
        }
    }
    if (ferror(f))
        ok = -1;
    fclose(f);
    if (ok < 0)
        return AHID_IO_ERROR;
    return ok && d->name[0] ? AHID_OK : AHID_WRONG_PARAMETER;
}

/* ---------------------------------------------------------------- the driver calls */

static Pipe *get_pipe(int pipe)
{
    return pipe >= 1 && pipe <= MAX_PIPES && pipes[pipe - 1].used ? &pipes[pipe - 1] : NULL;
}

static int device_behind(const Pipe *p)
{
    return plugged && p->vid == VID && p->pid == PID;
}

int AHid_Init(int hwnd, unsigned char *lic)
{
    (void)lic;                                  /* no key is valid: see AHidStub_License */
    pthread_mutex_lock(&lock);
    int ret = AHID_OK;
    if (!dpy)
    {
        /* opened here, on the caller's thread, then used by the poster thread alone */
        Display *d = XOpenDisplay(NULL);
        pthread_t t;
        if (!d)
            ret = AHID_OTHER_ERROR;
        else
        {
            post_atom = XInternAtom(d, "_SWF_PostMessageAtom", False);
            dpy = d;
            if (pthread_create(&t, NULL, poster, NULL) == 0)
                pthread_detach(t);
            else
                ret = AHID_OTHER_ERROR;
        }
    }
    if (ret == AHID_OK)
        wnd = (Window)(unsigned)hwnd;
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Register(int *pipe, unsigned vid, unsigned pid, int mi, unsigned char rep_id, unsigned char rep_len,
                  unsigned char rep_type)
{
    (void)mi;
    (void)rep_id;
    int ret = AHID_OTHER_ERROR;
    pthread_mutex_lock(&lock);
    if (!wnd)
        ret = AHID_NOT_INITIALIZED;
    else if (!licensed)
        ret = AHID_LICENSE_ERROR;
    else if (!pipe || rep_len != REP_LEN || (rep_type != REP_IN && rep_type != REP_OUT))
        ret = AHID_WRONG_PARAMETER;
    else
        for (int i = 0; i < MAX_PIPES; i++)
            if (!pipes[i].used)
            {
                pipes[i] = (Pipe){ 1, vid, pid, rep_type };
                *pipe = i + 1;
                ret = AHID_OK;
                break;
            }
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Deregister(int pipe)
{
    pthread_mutex_lock(&lock);
    Pipe *p = get_pipe(pipe);
    if (p)
        p->used = 0;
    pthread_mutex_unlock(&lock);
    return p ? AHID_OK : AHID_WRONG_PARAMETER;
}

int AHid_Write(int pipe, unsigned char *buf, unsigned to_write, unsigned *written)
{
    int ret = AHID_OK;
    pthread_mutex_lock(&lock);
    Pipe *p = get_pipe(pipe);
    if (written)
        *written = 0;
    if (!p || p->type != REP_OUT || !buf || !written || to_write == 0 || to_write > REP_LEN)
        ret = AHID_WRONG_PARAMETER;
    else if (!device_behind(p))
        ret = AHID_IO_ERROR;
    else
    {
        /* host reports: byte 0 = payload length (at most 7), payload after */
        unsigned n = buf[0] <= 7 && buf[0] < to_write ? buf[0] : 0;
        for (unsigned i = 0; i < n; i++)
            feed(buf[1 + i]);
        *written = to_write;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Read(int pipe, unsigned char *buf, unsigned to_read, unsigned *read)
{
    int ret = AHID_OK;
    pthread_mutex_lock(&lock);
    Pipe *p = get_pipe(pipe);
    if (read)
        *read = 0;
    if (!p || p->type != REP_IN || !buf || !read || to_read == 0 || to_read > REP_LEN)
        ret = AHID_WRONG_PARAMETER;
    else if (!device_behind(p) || rd_count == 0)
        ret = AHID_IO_ERROR;
    else
    {
        memcpy(buf, ready[rd_head], to_read);
        rd_head = (rd_head + 1) % QUEUE;
        rd_count--;
        *read = to_read;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Attached(int pipe, int wparam, int lparam)
{
    (void)wparam;
    (void)lparam;
    pthread_mutex_lock(&lock);
    Pipe *p = get_pipe(pipe);
    int ret = !wnd ? AHID_NOT_INITIALIZED : !p ? AHID_WRONG_PARAMETER : device_behind(p) ? AHID_ATTACHED : AHID_REMOVED;
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Request(int pipe)
{
    pthread_mutex_lock(&lock);
    int ret = get_pipe(pipe) ? AHID_OK : AHID_WRONG_PARAMETER;
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHid_Find(int pipe)
{
    pthread_mutex_lock(&lock);
    Pipe *p = get_pipe(pipe);
    int ret = !wnd ? AHID_NOT_INITIALIZED : !p ? AHID_WRONG_PARAMETER : device_behind(p) ? AHID_OK : AHID_NOT_LISTED;
    pthread_mutex_unlock(&lock);
    return ret;
}

/* ---------------------------------------------------------------- test calls */

/* the only way into the licensed state: a test (or a try) calls it */
int AHidStub_License(void)
{
    pthread_mutex_lock(&lock);
    licensed = 1;
    pthread_mutex_unlock(&lock);
    return AHID_OK;
}

int AHidStub_Plug(const char *datafile)
{
    static Device d;
    int ret;
    pthread_mutex_lock(&lock);
    if (!wnd)
        ret = AHID_NOT_INITIALIZED;
    else if (plugged)
        ret = AHID_OTHER_ERROR;
    else if ((ret = load(datafile, &d)) == AHID_OK)
    {
        dev = d;
        plugged = 1;
        arg_need = 0;
        memset(window4, 0, sizeof window4);
        post(WM_DEVICECHANGE, DBT_DEVICEARRIVAL, NULL);
    }
    pthread_mutex_unlock(&lock);
    return ret;
}

int AHidStub_Unplug(void)
{
    int ret = AHID_OTHER_ERROR;
    pthread_mutex_lock(&lock);
    if (plugged)
    {
        int n = 0;                              /* the device's reports go with it */
        for (int i = 0; i < ev_count; i++)
        {
            Event e = events[(ev_head + i) % QUEUE];
            if (e.msg != AHID_DATARECEIVED)
                events[(ev_head + n++) % QUEUE] = e;
        }
        ev_count = n;
        rd_count = 0;
        plugged = 0;
        post(WM_DEVICECHANGE, DBT_DEVICEREMOVECOMPLETE, NULL);
        ret = AHID_OK;
    }
    pthread_mutex_unlock(&lock);
    return ret;
}
