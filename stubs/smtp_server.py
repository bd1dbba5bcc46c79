# Local stand-in SMTP server (RFC 5321 subset) for tests and runs by hand: the commands Mail-Check
# sends (EHLO, VRFY, MAIL FROM, RCPT TO, QUIT).
# Start: python3 stubs/smtp_server.py PORT MAILBOXFILE   e.g. smtp_server.py 2525 stubs/mailboxes.txt
# Listens on 127.0.0.1. MAILBOXFILE: one address a line ('#' lines ignored). As Postfix does,
# VRFY answers 252 for a known mailbox and 550 for an unknown one; RCPT TO 250 / 550 likewise.
import socket, socketserver, sys

UNKNOWN = "5.1.1 <%s>: Recipient address rejected: User unknown"


def address(arg):  # "<a@b> SIZE=1", " a@b", "<>" -> "a@b", "a@b", ""
    return (arg.strip().lstrip("<").split(">")[0].split() or [""])[0].lower()


class Handler(socketserver.StreamRequestHandler):
    timeout = 300

    def reply(self, code, *texts):  # one write per reply: the program reads one burst per command
        lines = ["%d-%s" % (code, t) for t in texts[:-1]] + ["%d %s" % (code, texts[-1])]
        self.wfile.write(("\r\n".join(lines) + "\r\n").encode("utf-8"))

    def handle(self):
        ip, helo, sender = self.client_address[0], None, None
        self.reply(220, "%s ESMTP local stand-in" % NAME)
        while True:
            try:
                raw = self.rfile.readline(4096)
            except TimeoutError:
                return self.reply(421, "4.4.2 %s Error: timeout exceeded" % NAME)
            if not raw:  # the client closed the connection
                return
            verb, _, arg = raw.decode("utf-8", "replace").strip().partition(" ")
            verb, arg, param = verb.upper(), arg.strip(), arg.partition(":")[2]
            if verb == "EHLO" and arg:
                helo, sender = arg, None
                self.reply(250, "%s Hello %s [%s]" % (NAME, socket.getfqdn(ip), ip), "PIPELINING", "SIZE 10240000", "8BITMIME")
            elif verb == "EHLO":
                self.reply(501, "5.5.4 Syntax: EHLO hostname")
            elif verb == "QUIT":
                return self.reply(221, "2.0.0 Bye")
            elif verb == "VRFY" and not arg:
                self.reply(501, "5.5.4 Syntax: VRFY address")
            elif verb == "VRFY":  # a bare local part counts too, as Postfix takes it for a local user
                box = address(arg)
                known = box in BOXES or box in [b.split("@")[0] for b in BOXES]
                self.reply(*((252, "2.0.0 " + box) if known else (550, UNKNOWN % box)))
            elif verb not in ("MAIL", "RCPT"):
                self.reply(500, "5.5.2 Error: command not recognized")
            elif not helo:
                self.reply(503, "5.5.1 Error: send EHLO first")
            elif verb == "MAIL" and sender is not None:
                self.reply(503, "5.5.1 Error: nested MAIL command")
            elif verb == "RCPT" and sender is None:
                self.reply(503, "5.5.1 Error: need MAIL command")
            elif not (arg.upper().startswith(("FROM:" if verb == "MAIL" else "TO:")) and param.strip()):
                self.reply(501, "5.5.4 Syntax: %s" % ("MAIL FROM:<address>" if verb == "MAIL" else "RCPT TO:<address>"))
            elif verb == "MAIL":
                sender = address(param)
                self.reply(250, "2.1.0 Ok")
            elif address(param) not in BOXES:
                self.reply(550, UNKNOWN % address(param))
            else:
                self.reply(250, "2.1.5 Ok")


if __name__ == "__main__":
    if len(sys.argv) != 3:
        sys.exit("usage: smtp_server.py PORT MAILBOXFILE")
    BOXES = [l.strip().lower() for l in open(sys.argv[2], encoding="utf-8") if l.strip() and not l.startswith("#")]
    NAME = socket.getfqdn()
    socketserver.ThreadingTCPServer.allow_reuse_address = socketserver.ThreadingTCPServer.daemon_threads = True
    with socketserver.ThreadingTCPServer(("127.0.0.1", int(sys.argv[1])), Handler) as server:
        server.serve_forever()
