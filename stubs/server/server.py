#!/usr/bin/env python3
"""Stand-in for the app's web servers (sign-in, listings, pictures, update check,
SMS gateway), used only here so the app can run on Linux/Mono and be tested
offline; not the real servers. Python 3 standard library only.

Usage:  python3 stubs/server/server.py --port PORT --data DIR
Binds 127.0.0.1:PORT. Meant to be used as the app's HTTP proxy (http_proxy env
or the app's proxy settings): requests come as `GET http://host/path?q`, routed
on host+path. Plain paths (`GET /belmerio.php`) work too; then the Host header
names the host (a local host matches every route except pictures).

Every answer is computed from the files in DIR, read at each request (all JSON
is UTF-8; every file is optional, a missing one means "no data"):
  stations.json        [{"id": 1, "name": "ČT1", "logo": "ct1.gif"}, ...]
                       -> televize_seznam.php
  tv/YYYYMMDD.json     programmes of that day: [{"id": 1001, "station": "ČT1",
                       "start": "6.00", "end": "6.55", "title": "...", ...}]
                       keys (televize.php fields 0-18, all default ""): id station
                       start end title info1 info2 flags picture picture2 link
                       type rating showview orig_title review trailer links film_id
                       ("links" = [["csfd", "http://..."], ...])
  kina_program.json    showings: [{"id": 5001, "venue": 101, "production": 9001,
  divadla_program.json   "from": "2024-03-01", "to": "2024-03-10",
                       "times": ["17.30", "20.00"], "note": "3D",
                       "changed": "2024-03-01"}]      -> kina.php / divadla.php
  kina_porady.json     productions: [{"id": 9001, "title": "...", ...}] keys
  divadla_porady.json  (fields 0-22; divadla sends only 0-13): id title orig_title
                       summary description type country no_link link rating votes
                       length picture motto forum director writer music camera
                       production cast reviews trailer ("reviews" may be a link
                       list like "links")          -> kina_porad.php / divadla_porad.php
  licence.json         {"link": "http://...", "text": "..."}: the renewal link and
                       text of the ERROR-LICENCE refusal (defaults if absent)
  version.txt          line 1 newest version (e.g. 7.2.0), line 2 a file name in
                       DIR served as the update package -> check.php
  sms_credit.txt       number of SMS the gateway may still send (absent/0: unpaid);
                       an empty SMS (no mobil, no zprava) only asks for the credit

Sign-in (belmerio.php) never succeeds: step 1 gives a fresh 32-char challenge,
step 2 always answers ERROR-LICENCE. Pictures, logos and type icons are a blank
GIF. Unknown paths: 404.
"""
import argparse, json, os, re, secrets, threading, zipfile, io
from datetime import date
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import urlsplit, parse_qs

FS, RS, LS, KV = "\x12", "\x13", "\x11", "\x10"
TV_FIELDS = ("id station start end title info1 info2 flags picture picture2 link type "
             "rating showview orig_title review trailer links film_id").split()
SHOW_FIELDS = "id venue production from to times note changed".split()
PROD_FIELDS = ("id title orig_title summary description type country no_link link rating "
               "votes length picture motto forum director writer music camera production "
               "cast reviews trailer").split()
GIF = (b"GIF89a\x01\x00\x01\x00\x80\x00\x00\xff\xff\xff\x00\x00\x00!\xf9\x04\x01\x00\x00\x00"
       b"\x00,\x00\x00\x00\x00\x01\x00\x01\x00\x00\x02\x02D\x01\x00;")
SCRIPT_HOSTS = {"program.tvguide.example", "www.portal.example"}  # the latter: -beta switch
SCRIPT_PREFIXES = ("/", "/kategorie/guide/exec/")
LOCAL_HOSTS = {"127.0.0.1", "localhost", ""}
UPDATE_DIR = "/update/update7/"
DATA = "."
SMS_LOCK = threading.Lock()


def load(name, default):
    try:
        with open(os.path.join(DATA, name), encoding="utf-8") as f:
            return json.load(f)
    except FileNotFoundError:
        return default


def text_file(name):
    try:
        with open(os.path.join(DATA, name), encoding="utf-8") as f:
            return [l.strip() for l in f.read().splitlines()]
    except FileNotFoundError:
        return []


def key():
    return secrets.token_hex(16)  # 32 ASCII characters


def fmt(v):
    if v is None:
        return ""
    if isinstance(v, list):  # link list [[type, url], ...] or times [..]
        if all(isinstance(x, list) for x in v):
            return LS.join(KV.join(str(y) for y in x) for x in v)
        return "|".join(str(x) for x in v)
    return str(v)


def record(obj, fields):
    return FS.join(fmt(obj.get(k, "")).replace(FS, " ").replace(RS, " ") for k in fields)


def cp1250(s):
    return s.encode("cp1250", errors="replace")


def getstring_body(s):
    """Bodies the app reads with WebClient.DownloadString (ANSI code page unless a BOM)."""
    return s.encode("ascii") if s.isascii() else b"\xef\xbb\xbf" + s.encode("utf-8")


def version_tuple(v):
    return tuple(int(x) for x in re.findall(r"\d+", v or ""))


def zip_day(name, data):
    """A PKZIP holding one flat entry; must not contain the #INC# marker."""
    for method, level in [(zipfile.ZIP_DEFLATED, l) for l in range(9, 0, -1)] + [(zipfile.ZIP_STORED, None)]:
        buf = io.BytesIO()
        with zipfile.ZipFile(buf, "w", method, compresslevel=level) as z:
            z.writestr(name, data)
        if b"#INC#" not in buf.getvalue():
            return buf.getvalue()
    raise ValueError("cannot build a ZIP without #INC#")


# ---- handlers: (query dict) -> (status, bytes) ---------------------------------

def belmerio(q):
    if "pass" not in q:  # step 1: challenge
        return 200, key().encode("ascii")
    lic = load("licence.json", {})
    user = q.get("jmeno", "")
    link = lic.get("link") or "http://www.portal.example/"
    text = lic.get("text") or "Licence uživatele %s není platná, prodlužte ji." % user
    return 200, getstring_body("ERROR-LICENCE\r\n%s\r\n%s" % (link, text))


def televize(q):
    m = re.fullmatch(r"(\d{4})\.(\d{1,2})\.(\d{1,2})", q.get("datum", ""))
    if not m:
        return 400, b""
    try:
        day = date(*map(int, m.groups()))
    except ValueError:
        return 400, b""
    progs = load("tv/%s.json" % day.strftime("%Y%m%d"), [])
    if "pouze" in q:
        only = {n for n in q["pouze"].split(",") if n}
        progs = [p for p in progs if p.get("station") in only]
    body = key().encode("ascii") + b"\r\n"
    if progs:
        text = "".join(record(p, TV_FIELDS) + RS for p in progs)
        body += zip_day("televize_program_%s.txt" % day.strftime("%Y%m%d"), cp1250(text)) + b"#INC#"
    return 200, body


def showings(kind):
    def handler(q):
        if kind not in q:
            return 400, b""
        rows = [r for r in load(kind + "_program.json", []) if str(r.get("venue")) == q[kind]]
        return 200, cp1250(key() + "\r\n" + "".join(record(r, SHOW_FIELDS) + RS for r in rows))
    return handler


def productions(kind, nfields):
    def handler(q):
        wanted = [i for i in q.get("porady", "").split(",") if i]
        by_id = {str(p.get("id")): p for p in load(kind + "_porady.json", [])}
        rows = [by_id[i] for i in wanted if i in by_id]
        return 200, cp1250(key() + "\r\n" + "".join(record(r, PROD_FIELDS[:nfields]) + RS for r in rows))
    return handler


def seznam(q):
    st = load("stations.json", [])
    return 200, getstring_body(RS.join(FS.join(["tv", str(s["id"]), s["name"], s.get("logo", ""), ""])
                                       for s in st))


def newest():
    lines = text_file("version.txt")
    return (lines[0], lines[1] if len(lines) > 1 else "") if lines and lines[0] else (None, None)


def check(q, host):
    ver, fname = newest()
    if ver and fname and version_tuple(ver) > version_tuple(q.get("ver", "")):
        size = os.path.getsize(os.path.join(DATA, fname)) if os.path.isfile(os.path.join(DATA, fname)) else 0
        return 200, getstring_body("NEW|%s|%d|http://%s%s%s\r\n" % (ver, size, host, UPDATE_DIR, fname))
    return 200, b"OK\r\n"


def update_file(name):
    ver, fname = newest()
    path = os.path.join(DATA, fname or "")
    if not fname or name != fname or not os.path.isfile(path):
        return 404, b""
    with open(path, "rb") as f:
        return 200, f.read()


def sms(q):
    if "auth" not in q:  # step 1: the key
        return 200, key().encode("ascii")
    with SMS_LOCK:
        lines = text_file("sms_credit.txt")
        credit = int(lines[0]) if lines and lines[0].isdigit() else 0
        if credit <= 0:
            return 200, b"ERR-CREDIT"
        if not q.get("mobil") and not q.get("zprava"):  # an empty SMS asks for the credit
            return 200, getstring_body("OK\r\n%d SMS\r\n" % credit)
        if not q.get("mobil"):
            return 200, b"ERR-DEST"
        with open(os.path.join(DATA, "sms_credit.txt"), "w") as f:
            f.write("%d\n" % (credit - 1))
    return 200, getstring_body("OK\r\n%d SMS\r\n%s" % (credit - 1, q["mobil"]))


SCRIPTS = {
    "belmerio.php": belmerio, "televize.php": televize, "televize_seznam.php": seznam,
    "kina.php": showings("kina"), "divadla.php": showings("divadla"),
    "kina_porad.php": productions("kina", 23), "divadla_porad.php": productions("divadla", 14),
}
# the protocol notes name the detail scripts *_porady.php; the app's code says *_porad.php
SCRIPTS["kina_porady.php"], SCRIPTS["divadla_porady.php"] = SCRIPTS["kina_porad.php"], SCRIPTS["divadla_porad.php"]


def route(host, path, q):
    local = host in LOCAL_HOSTS
    flat = lambda p: "/" not in p and p not in ("", ".", "..")
    if local or host in SCRIPT_HOSTS:
        for pre in SCRIPT_PREFIXES:
            if path.startswith(pre) and path[len(pre):] in SCRIPTS:
                return SCRIPTS[path[len(pre):]](q)
    if local or host == "program.tvguide.example":
        if path == UPDATE_DIR + "check.php":
            return check(q, host if not local else "program.tvguide.example")
        if path.startswith(UPDATE_DIR):
            return update_file(path[len(UPDATE_DIR):])
    if local or host == "tvguide.example":
        if path.startswith("/bmp/televize/loga/") and flat(path[19:]):
            return 200, GIF
    if local or host == "media.portal.example":
        if path.startswith("/bmp/televize/typprg/") and flat(path[21:]):
            return 200, GIF
    if host == "pictures.tvdata.example" and path != "/":
        return 200, GIF
    if (local or host == "www.sms.cz") and path == "/brana/":
        return sms(q)
    return 404, b""


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        u = urlsplit(self.path)
        host = (u.hostname or (self.headers.get("Host") or "").rsplit(":", 1)[0]).lower()
        q = {k: v[-1] for k, v in parse_qs(u.query, keep_blank_values=True, encoding="cp1250").items()}
        try:
            status, body = route(host, u.path, q)
        except Exception as e:  # bad data file: a transport error for the app
            self.log_error("error: %r", e)
            status, body = 500, b""
        self.send_response(status)
        self.send_header("Content-Type", "image/gif" if body == GIF else "application/octet-stream")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def main():
    global DATA
    ap = argparse.ArgumentParser(description="Stand-in for the app's servers (test use only).")
    ap.add_argument("--port", type=int, required=True)
    ap.add_argument("--data", required=True)
    a = ap.parse_args()
    DATA = a.data
    ThreadingHTTPServer(("127.0.0.1", a.port), Handler).serve_forever()


if __name__ == "__main__":
    main()
