#!/usr/bin/env python3
"""Stand-in for the mylife Pura glucose meter on a serial port: a pseudo-terminal whose slave is linked
as /dev/ttyUSB<n>, answering the commands of MainForm/Form2 (B0 07 lo hi checksum) from a readings file
(lines "YYYY-MM-DD HH:MM mg/dl before|after|none", # comments).
Index 0 answers the record count (bytes 4-5 and 6-7, little endian); index 1..count answers that record:
  b4 = (month-1 & 3) << 6 | day-1      b5 = (month-1 >> 2) << 6 | hour      b6 = minute
  b7 = year-2000                       b8 = meal flags (before 0x08, after 0x28) | glucose >> 8
  b9 = glucose & 0xff                  b0-b3 echo the command, b10 = sum of b0-b9 & 0xff.
A wrong checksum, an index past the count or another command gets no answer.
--unplug-after N: the cable is pulled at the record request after N answered ones: the link goes, no answer
(the program's read times out), the pty is closed 1.5 s later, "unplugged" is printed; then idle until SIGTERM.
python3 meter.py [--readings FILE] [--link /dev/ttyUSBn] [--unplug-after N]; prints "ready <link>"."""
import argparse, os, select, signal, sys, termios, time, tty

MEAL = {"before": 0x08, "after": 0x28, "none": 0}


def readings(path):
    recs = []
    with open(path, encoding="utf-8") as f:
        for line in f:
            line = line.split("#")[0].split()
            if line:
                y, mo, d = map(int, line[0].split("-"))
                h, mi = map(int, line[1].split(":"))
                value, meal = int(line[2]), line[3]
                recs.append(bytes([(mo - 1 & 3) << 6 | (d - 1 & 31), (mo - 1 >> 2 & 3) << 6 | (h & 31), mi & 63,
                                   (y - 2000) & 127, MEAL[meal] | (value >> 8 & 3), value & 255]))
    return recs


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    p = argparse.ArgumentParser(description="glucose meter stand-in on a pty")
    p.add_argument("--readings", default=os.path.join(here, "glucose.txt"))
    p.add_argument("--link", help="default: the first free /dev/ttyUSB<n>")
    p.add_argument("--unplug-after", type=int, metavar="N", help="unplug once N records were answered")
    o = p.parse_args()
    recs = readings(o.readings)
    master, slave = os.openpty()
    tty.setraw(slave)  # the meter keeps the slave open too, so the master never sees EIO between opens
    link = o.link or next("/dev/ttyUSB%d" % n for n in range(256) if not os.path.lexists("/dev/ttyUSB%d" % n))
    os.symlink(os.ttyname(slave), link)
    plugged = [True]

    def unplug(*_):
        if plugged[0]:
            plugged[0] = False
            if os.path.lexists(link):
                os.unlink(link)
            os.close(master)
            os.close(slave)

    def stop(*_):
        unplug()
        sys.exit(0)
    signal.signal(signal.SIGTERM, stop)
    signal.signal(signal.SIGINT, stop)
    print("ready " + link, flush=True)
    buf, answered, unplugged = b"", 0, False
    while not unplugged:
        if not select.select([master], [], [], 0.3)[0]:
            buf = b""  # a half command that nothing completed
            continue
        try:
            buf += os.read(master, 1024)
        except OSError:  # EIO: nobody has the slave open
            time.sleep(0.05)
            continue
        while True:
            buf = buf[buf.find(b"\xb0"):] if b"\xb0" in buf else b""
            if len(buf) < 5:
                break
            if buf[1] != 0x07 or sum(buf[:4]) & 255 != buf[4]:
                buf = buf[1:]  # another command or a wrong checksum: no answer
                continue
            cmd, buf = buf[:5], buf[5:]
            index = cmd[2] + 256 * cmd[3]
            if index and o.unplug_after is not None and answered >= o.unplug_after:
                os.unlink(link)  # pulled: no answer, and the pty goes once the program's read timed out
                time.sleep(1.5)  # (closing it now would let Mono's read return 0 bytes, no error)
                unplugged = True
                break
            if index == 0:
                recs = readings(o.readings)
                n = len(recs).to_bytes(2, "little")
                body = cmd[:4] + n + n + b"\0\0"
            elif index <= len(recs):
                body = cmd[:4] + recs[index - 1]
                answered += 1
            else:
                continue
            termios.tcflush(slave, termios.TCIFLUSH)  # what an earlier opener left unread
            os.write(master, body + bytes([sum(body) & 255]))
    unplug()
    print("unplugged", flush=True)
    while True:
        signal.pause()


if __name__ == "__main__":
    main()
