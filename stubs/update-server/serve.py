#!/usr/bin/env python3
# Stand-in for the maker's update server (the program's default update_server address,
# https://update.keys2xinput.example/). It serves a folder over HTTP on 127.0.0.1: the
# program asks for latest.json?uuid=...&version=...&uinst=..., which describes the latest
# version as {"version": "...", "url": "installer file", "log": "change log"}, then downloads
# the installer file that "url" names. Each request is logged on stderr.
# Usage: python3 serve.py FOLDER [PORT]   (no PORT or 0: a free port). The first line printed
# is the address to store as update_server.
import functools
import http.server
import sys

handler = functools.partial(http.server.SimpleHTTPRequestHandler, directory=sys.argv[1])
port = int(sys.argv[2]) if len(sys.argv) > 2 else 0
with http.server.ThreadingHTTPServer(("127.0.0.1", port), handler) as server:
    print("http://127.0.0.1:%d/" % server.server_port, flush=True)
    server.serve_forever()
