# Stand-in for the check server that OnlineAppChecker asks: a licence check's server always refuses,
# so it answers every POST with `true` and prints the form it received. Usage: check_server.py PORT
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import parse_qs


class Handler(BaseHTTPRequestHandler):
	def do_POST(self):
		body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode()
		print(parse_qs(body), flush=True)
		self.send_response(200)
		self.end_headers()
		self.wfile.write(b"true")


HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
