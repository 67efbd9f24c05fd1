# Stand-in for the game's leaderboard server: on 127.0.0.1, entries kept in memory.
import sys, time
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs

entries = []


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        form = parse_qs(self.rfile.read(int(self.headers["Content-Length"])).decode(), keep_blank_values=True)
        entries.append((int(form["score"][0]), form["name"][0], time.time()))
        self.answer("")

    def do_GET(self):
        days = {"0": 1, "1": 7}.get(self.path.split("period=")[-1], 1e9)
        best = sorted((e for e in entries if e[2] > time.time() - days * 86400), key=lambda e: -e[0])
        self.answer("".join("%s %d\n" % (name, score) for score, name, _ in best[:10]))

    def answer(self, text):
        self.send_response(200)
        self.end_headers()
        self.wfile.write(text.encode())


HTTPServer(("127.0.0.1", int((sys.argv + ["8000"])[1])), Handler).serve_forever()
