# Local stand-in web server for tests and runs by hand (HTTP Head tool, external host info).
# Start: python3 stubs/http_server.py PORT   e.g. http_server.py 8080   (listens on 127.0.0.1)
# GET and HEAD: / and /page (small HTML page), /redirect (302 to /page), /ip (the client's
# address and host name: "Address: 127.0.0.1 Host: localhost"), /auth (HTTP Basic authentication
# for the user "user" with the password "secret": 401 with a challenge until they are sent),
# anything else 404.
# An ExternalHostInfo.xml item for /ip: URL http://127.0.0.1:8080/ip, IPAddress/RegEx
# "Address: ([0-9.]+)", Hostname/RegEx "Host: ([^\s<]+)", both SubPattern 1.
import base64, html, platform, socket, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

PAGE = "<html><head><title>{0}</title></head>\n<body><h1>{0}</h1>\n<p>{1}</p></body></html>\n"
STARTED = time.time()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # keep-alive, as the program's requests ask for

    def do_GET(self):
        self.answer(send_body=True)

    def do_HEAD(self):
        self.answer(send_body=False)

    def answer(self, send_body):
        path, ip, extra = self.path.split("?")[0], self.client_address[0], {}
        if path in ("/", "/page"):
            code, title, text = 200, "Test page", "A small page from the local stand-in web server."
            extra["Last-Modified"] = self.date_time_string(STARTED)
        elif path == "/redirect":
            host = self.headers.get("Host") or "%s:%d" % self.server.server_address
            code, title, text = 302, "Found", 'Moved to <a href="/page">/page</a>.'
            extra["Location"] = "http://%s/page" % host
        elif path == "/ip":
            code, title = 200, "Your IP address"
            text = "Address: %s Host: %s" % (ip, socket.getfqdn(ip))
            extra["Cache-Control"] = "no-cache"
        elif path == "/auth":
            sent = self.headers.get("Authorization", "")
            if sent == "Basic " + base64.b64encode(b"user:secret").decode():
                code, title, text = 200, "Signed in", "Signed in as user."
            else:
                code, title, text = 401, "Unauthorized", "This page needs a user name and password."
                extra["WWW-Authenticate"] = 'Basic realm="stub"'
        else:
            code, title, text = 404, "Not Found", "Nothing here at %s." % html.escape(path)
        body = PAGE.format(title, text).encode("utf-8")
        self.send_response(code)
        extra.update({"Content-Type": "text/html; charset=utf-8", "Content-Length": str(len(body)),
                      "X-Powered-By": "Python/" + platform.python_version()})
        for name, value in extra.items():
            self.send_header(name, value)
        self.end_headers()
        if send_body:
            self.wfile.write(body)


if __name__ == "__main__":
    if len(sys.argv) != 2:
        sys.exit("usage: http_server.py PORT")
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
