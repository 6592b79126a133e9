#!/usr/bin/env python3
"""Stand-in for the Sentry server, which can't be had here: listens on 127.0.0.1 at the port given as
its argument, takes the Sentry SDK's envelope POSTs and prints one line for each event: its level,
message and tags. Point the program at it with SENTRY_DSN=http://key@127.0.0.1:PORT/1."""
import gzip
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer


def envelope_items(body):
    rest = body.partition(b"\n")[2]
    while rest.strip():
        header, _, rest = rest.partition(b"\n")
        header = json.loads(header)
        if "length" in header:
            payload, rest = rest[:header["length"]], rest[header["length"] + 1:]
        else:
            payload, _, rest = rest.partition(b"\n")
        yield header, payload


class EnvelopeHandler(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        if self.headers.get("Content-Encoding") == "gzip":
            body = gzip.decompress(body)
        for header, payload in envelope_items(body):
            if header.get("type") == "event":
                event = json.loads(payload)
                print(event.get("level"), event.get("logentry", {}).get("message"), json.dumps(event.get("tags", {}), ensure_ascii=False), flush=True)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(b"{}")

    def log_message(self, format, *args):
        pass


HTTPServer(("127.0.0.1", int(sys.argv[1])), EnvelopeHandler).serve_forever()
