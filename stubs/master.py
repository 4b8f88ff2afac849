#!/usr/bin/env python3
"""Stand-in for the master server and the game servers' details ports (not the real servers).

Reads the game servers from servers.json beside it (GameserverInfo fields, each with its
ServerData as "details"). Listens on 127.0.0.1 (master port 7779 unless given) and answers one
request line per connection, then closes it:
  {"action":2}  the JSON list of its own "ip:port"
  {"action":3}  base64 of raw deflate of the ServerlistResponse JSON
  other         {"Status":6}
Each server's details port ("detailsport", default 7799) is served on that server's own
loopback address with one JSON line of its details.
Usage: python3 stubs/master.py [port]
"""
import base64, json, os, socketserver, sys, threading, zlib

HERE = os.path.dirname(os.path.abspath(__file__))
PORT = int(sys.argv[1]) if len(sys.argv) > 1 else 7779
SERVERS = json.load(open(os.path.join(HERE, "servers.json")))


def deflate(text):
    packer = zlib.compressobj(9, zlib.DEFLATED, -15)
    return base64.b64encode(packer.compress(text.encode()) + packer.flush()).decode()


def answer(request):
    try:
        action = json.loads(request)["action"]
    except (ValueError, KeyError, TypeError):
        action = None
    if action == 2:
        return json.dumps(["127.0.0.1:%d" % PORT])
    if action == 3:
        listed = [{k: v for k, v in s.items() if k != "details"} for s in SERVERS]
        return deflate(json.dumps({"Status": 0, "GameserverList": listed}))
    return json.dumps({"Status": 6})


class Master(socketserver.StreamRequestHandler):
    def handle(self):
        self.wfile.write(answer(self.rfile.readline().decode().strip()).encode())


def details_handler(details):
    class Details(socketserver.StreamRequestHandler):
        def handle(self):
            self.wfile.write((json.dumps(details) + "\r\n").encode())
    return Details


def serve(address, handler):
    socketserver.ThreadingTCPServer.allow_reuse_address = True
    server = socketserver.ThreadingTCPServer(address, handler)
    threading.Thread(target=server.serve_forever, daemon=True).start()
    print("listening on %s:%d" % address, flush=True)


for s in SERVERS:
    port = next((int(a["AttValue"]) for a in s["Attributes"] if a["AttName"] == "detailsport"), 7799)
    serve((s["IP"], port), details_handler(s["details"]))
serve(("127.0.0.1", PORT), Master)
threading.Event().wait()
