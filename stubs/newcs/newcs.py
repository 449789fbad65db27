# NewCS console stand-in: a small TCP admin console like the one of the NewCS card server.
# Usage: /usr/bin/python3 newcs.py PORT PASSWORD   (listens on 127.0.0.1, a thread per client)
# The first line a client sends is the password: a wrong one gets a refusal line and the
# connection is closed; the right one gets a welcome line, then every command line is answered
# with text computed on the spot. Every answer ends with "\r\n". Standard library only.
import socketserver
import sys
import threading
import time

PORT, PASSWORD = int(sys.argv[1]), sys.argv[2]
STARTED = time.time()
lock = threading.Lock()
clients = 0
COMMANDS = {
    "help": "the list of commands",
    "uptime": "seconds since the console started",
    "time": "the current time",
    "clients": "the number of connected clients",
    "quit": "close this connection",
}


def answer(command):
    if command == "help":
        return "Commands: " + ", ".join(k + " (" + v + ")" for k, v in COMMANDS.items())
    if command == "uptime":
        return "Uptime: %d seconds" % (time.time() - STARTED)
    if command == "time":
        return "Time: " + time.strftime("%Y-%m-%d %H:%M:%S")
    if command == "clients":
        with lock:
            return "Clients connected: %d" % clients
    return "Unknown command: " + command


class Console(socketserver.StreamRequestHandler):
    def send(self, text):
        self.wfile.write((text + "\r\n").encode("latin-1", "replace"))

    def handle(self):
        global clients
        if self.rfile.readline().decode("latin-1").strip("\r\n") != PASSWORD:
            self.send("Wrong password, bye.")
            return
        with lock:
            clients += 1
        try:
            self.send("Welcome to the NewCS console (stand-in). Type help for the commands.")
            for raw in self.rfile:
                command = raw.decode("latin-1").strip()
                if not command:
                    continue
                if command == "quit":
                    self.send("Bye.")
                    break
                self.send(answer(command))
        except OSError:
            pass
        finally:
            with lock:
                clients -= 1


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


if __name__ == "__main__":
    Server(("127.0.0.1", PORT), Console).serve_forever()
