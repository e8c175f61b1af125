#!/usr/bin/env python3
"""Stand-in for the servers Vallerix calls, reached through an HTTP proxy on 127.0.0.1:
- bp-portal.example (www. too): POST /vallerix-checkuser (code=...), POST /vallerix-import (data=<xml>),
  both over https only (via CONNECT to the TLS listener), GET /software/<name> (the update files of
  --updates, list_of_files.txt among them);
- dev.transfer-service.example (https, via CONNECT to a TLS listener): the SOAP 1.2 service
  /soap/data_telrirel.php and /soap/data_vallerix.php with UserExists(userid) and TransmitData([userid,] data).
Patient codes come from patients.txt; each XML received is stored in --received as import-N.xml,
telrirel-<userid>-N.xml or vallerix[-<userid>]-N.xml.
python3 server.py --port P --updates DIR --received DIR --state DIR [--patients FILE]; prints "ready"."""
import argparse, base64, os, re, select, signal, socket, ssl, subprocess, sys, threading
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PORTAL, SOAPHOST = "bp-portal.example", "dev.transfer-service.example"
SOAP12 = "http://www.w3.org/2003/05/soap-envelope"
opts = None
tls_port = None
store_lock = threading.Lock()


def patients():
    try:
        with open(opts.patients, encoding="utf-8") as f:
            return {l.split("#")[0].strip() for l in f} - {""}
    except OSError:
        return set()


def store(prefix, data):
    """Writes data (bytes) to <received>/<prefix>-N.xml, N the first free number; returns the path."""
    with store_lock:
        n = 1
        while os.path.exists(os.path.join(opts.received, "%s-%d.xml" % (prefix, n))):
            n += 1
        path = os.path.join(opts.received, "%s-%d.xml" % (prefix, n))
        with open(path, "wb") as f:
            f.write(data)
    print("stored " + path, file=sys.stderr, flush=True)
    return path


def local(tag):
    return tag.rsplit("}", 1)[-1]


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def answer(self, code, body, ctype="text/plain; charset=utf-8"):
        if isinstance(body, str):
            body = body.encode("utf-8")
        self.send_response(code)
        self.send_header("Content-Type", ctype)
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        if self.command != "HEAD":
            self.wfile.write(body)

    def target(self):
        """(host without port and www., path) of the request, absolute URI (proxy) or Host header."""
        u = urlsplit(self.path)
        host = u.hostname if u.scheme else (self.headers.get("Host") or "").rsplit(":", 1)[0]
        host = (host or "").lower()
        return (host[4:] if host.startswith("www.") else host), (u.path if u.scheme else self.path.split("?")[0])

    def body(self):
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def do_CONNECT(self):
        host = self.path.rsplit(":", 1)[0].lower()
        if host not in (SOAPHOST, PORTAL, "www." + PORTAL):
            return self.answer(502, "unknown host %s\n" % host)
        up = socket.create_connection(("127.0.0.1", tls_port))
        self.send_response(200, "Connection established")
        self.end_headers()
        self.close_connection = True
        socks = [self.connection, up]
        try:
            while True:
                for s in select.select(socks, [], [], 60)[0] or [None]:
                    data = s.recv(65536) if s else b""
                    if not data:
                        return
                    (up if s is self.connection else self.connection).sendall(data)
        except OSError:
            pass
        finally:
            up.close()

    def do_GET(self):
        host, path = self.target()
        name = path[len("/software/"):] if path.startswith("/software/") else ""
        file = os.path.join(opts.updates, name)
        if host == PORTAL and name and "/" not in name and name not in (".", "..") and os.path.isfile(file):
            with open(file, "rb") as f:
                return self.answer(200, f.read(), "application/octet-stream")
        self.answer(404, "not found\n")

    do_HEAD = do_GET

    def do_POST(self):
        host, path = self.target()
        body = self.body()
        if host == PORTAL and not isinstance(self.connection, ssl.SSLSocket):
            return self.answer(403, "https only\n")
        if host == PORTAL and path == "/vallerix-checkuser":
            code = parse_qs(body.decode("utf-8", "replace")).get("code", [""])[0].strip()
            return self.answer(200, "true" if code in patients() else "false")
        if host == PORTAL and path == "/vallerix-import":
            data = parse_qs(body.decode("utf-8", "replace")).get("data")
            if not data:
                return self.answer(200, "false")
            store("import", data[0].encode("utf-8"))
            return self.answer(200, "true")
        if host == SOAPHOST and path in ("/soap/data_telrirel.php", "/soap/data_vallerix.php"):
            return self.soap(path[len("/soap/data_"):-len(".php")], body)
        self.answer(404, "not found\n")

    def soap(self, service, body):
        try:
            b = ET.fromstring(body).find("{%s}Body" % SOAP12)
            op = b[0] if b is not None and len(b) else None
            if op is None:
                raise ValueError("no SOAP 1.2 Body with an operation")
            args = {local(e.tag): (e.text or "").strip() for e in op}
            name, ns = local(op.tag), op.tag[1:].split("}")[0] if op.tag.startswith("{") else ""
            if name == "UserExists":
                result = "true" if args.get("userid", "") in patients() else "false"
            elif name == "TransmitData" and ("data" in args or len(args) == 1):
                # the one-argument TransmitData(data): its only element is the data, whatever its name
                data = args["data"] if "data" in args else next(iter(args.values()))
                user = args.get("userid", "") if "data" in args else ""
                xml = base64.b64decode(data, validate=True)
                ET.fromstring(xml)
                user = re.sub(r"[^A-Za-z0-9_.-]", "_", user)
                store(service + ("-" + user if user else ""), xml)
                result = "true"
            else:
                raise ValueError("unknown operation " + name)
        except Exception as e:  # a malformed request: SOAP 1.2 fault
            fault = ('<env:Fault><env:Code><env:Value>env:Sender</env:Value></env:Code><env:Reason>'
                     '<env:Text xml:lang="en">%s</env:Text></env:Reason></env:Fault>'
                     % str(e).replace("&", "&amp;").replace("<", "&lt;"))
            return self.answer(500, envelope(fault), "application/soap+xml; charset=utf-8")
        self.answer(200, envelope('<%sResponse xmlns="%s"><result>%s</result></%sResponse>' % (name, ns, result, name)),
                    "application/soap+xml; charset=utf-8")


def envelope(inner):
    return ('<?xml version="1.0" encoding="utf-8"?><env:Envelope xmlns:env="%s"><env:Body>%s</env:Body></env:Envelope>'
            % (SOAP12, inner))


class TLSServer(ThreadingHTTPServer):
    def get_request(self):
        sock, addr = super().get_request()
        return self.ctx.wrap_socket(sock, server_side=True, do_handshake_on_connect=False), addr


def make_cert(state):
    cert, key = os.path.join(state, "cert.pem"), os.path.join(state, "key.pem")
    if not (os.path.exists(cert) and os.path.exists(key)):
        subprocess.run(["openssl", "req", "-x509", "-newkey", "rsa:2048", "-nodes", "-days", "3650",
                        "-keyout", key, "-out", cert, "-subj", "/CN=" + SOAPHOST,
                        "-addext", "subjectAltName=DNS:%s,DNS:%s,DNS:www.%s" % (SOAPHOST, PORTAL, PORTAL)], check=True, capture_output=True)
    # trusted for Mono in the user store of $XDG_CONFIG_HOME (the program runs with the same)
    subprocess.run(["cert-sync", "--quiet", "--user", cert], check=True, stdout=subprocess.DEVNULL)
    return cert, key


def main():
    global opts, tls_port
    here = os.path.dirname(os.path.abspath(__file__))
    p = argparse.ArgumentParser(description="stand-in servers for Vallerix (HTTP proxy)")
    p.add_argument("--port", type=int, default=8181)
    p.add_argument("--updates", required=True, help="folder served as /software/")
    p.add_argument("--received", required=True, help="folder for the XML received")
    p.add_argument("--state", required=True, help="folder for the certificate and key")
    p.add_argument("--patients", default=os.path.join(here, "patients.txt"))
    opts = p.parse_args()
    for d in (opts.received, opts.state):
        os.makedirs(d, exist_ok=True)
    cert, key = make_cert(opts.state)
    tls = TLSServer(("127.0.0.1", 0), Handler)
    tls.ctx = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    tls.ctx.load_cert_chain(cert, key)
    tls_port = tls.server_address[1]
    proxy = ThreadingHTTPServer(("127.0.0.1", opts.port), Handler)
    for s in (tls, proxy):
        threading.Thread(target=s.serve_forever, daemon=True).start()
    stop = threading.Event()
    signal.signal(signal.SIGTERM, lambda *a: stop.set())
    signal.signal(signal.SIGINT, lambda *a: stop.set())
    print("ready", flush=True)
    while not stop.wait(1):
        pass
    for s in (proxy, tls):
        s.shutdown()
        s.server_close()


if __name__ == "__main__":
    main()
