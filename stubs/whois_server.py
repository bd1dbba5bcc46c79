# Local stand-in whois server for tests and runs by hand (not a real registry).
# Start: python3 stubs/whois_server.py PORT DATAFILE   (listens on 127.0.0.1)
#   e.g. whois_server.py 4343 stubs/whois.txt  and  whois_server.py 4344 stubs/whois-registrar.txt
# DATAFILE (UTF-8): blank-line separated records, '#' lines ignored; first line the key (a domain,
# Unicode or punycode, or an IPv4 range a.b.c.d-e.f.g.h), the rest the answer. The query's last
# word is matched, so "domain {QUERY}", "-B {QUERY}", "n + {QUERY}" work. The answer goes out in
# the query's detected encoding (NULs: UTF-16LE/BE; non-ASCII: UTF-8 if valid, else cp1252;
# '+' shifts: UTF-7; plain ASCII: UTF-8).
import ipaddress, socketserver, sys


def norm(name):
    try:
        return name.lower().strip(".").encode("idna").decode("ascii")
    except UnicodeError:
        return name.lower().strip(".")


def load(path):
    lines = [l for l in open(path, encoding="utf-8").read().splitlines() if not l.startswith("#")]
    records = []  # (domain or (first, last) address, answer text)
    for block in "\n".join(lines).split("\n\n"):
        key, _, text = block.strip("\n").partition("\n")
        lo, _, hi = key.strip().partition("-")
        try:
            records.append(((ipaddress.IPv4Address(lo.strip()), ipaddress.IPv4Address((hi or lo).strip())), text))
        except ValueError:
            if key.strip():
                records.append((norm(key.strip()), text))
    return records


def detect(raw):
    if raw[1::2].count(0) > len(raw) // 4:
        return "utf-16-le"
    if raw[0::2].count(0) > len(raw) // 4:
        return "utf-16-be"
    for enc in (["utf-7"] if raw.isascii() and b"+" in raw else []) + ["utf-8"]:
        try:
            raw.decode(enc)
            return enc
        except UnicodeDecodeError:
            pass
    return "cp1252"


class Handler(socketserver.BaseRequestHandler):
    def handle(self):
        self.request.settimeout(30)
        raw = b""
        while len(raw) < 8192:  # until a whole line has come, in whatever encoding
            chunk = self.request.recv(4096)
            raw += chunk
            enc = detect(raw or b"?")
            if not chunk or "\n" in raw.decode(enc, "replace"):
                break
        query = raw.decode(enc, "replace").lstrip("\ufeff").split("\n")[0].strip()
        word = (query.split() or [""])[-1].lstrip("=")
        try:
            addr, key = ipaddress.IPv4Address(word), None
        except ValueError:
            addr, key = None, norm(word)
        hits = [t for k, t in load(DATAFILE) if isinstance(k, tuple) == (addr is not None)
                and (k[0] <= addr <= k[1] if addr is not None else k == key)]
        answer = "\n\n".join(hits) if hits else 'No match for "%s".' % word
        sys.stderr.write("%s %s %r: %d record(s)\n" % (self.client_address[0], enc, query, len(hits)))
        self.request.sendall((answer.replace("\n", "\r\n") + "\r\n").encode(enc, "replace"))


if __name__ == "__main__":
    if len(sys.argv) != 3:
        sys.exit("usage: whois_server.py PORT DATAFILE")
    DATAFILE = sys.argv[2]
    load(DATAFILE)  # an unreadable DATAFILE fails here rather than per connection
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Handler) as server:
        server.serve_forever()
