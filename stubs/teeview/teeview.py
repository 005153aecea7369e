#!/usr/bin/env python3
"""Stand-in for the campaign search site in Teesearch.TEE_URL, which these machines can't reach.

Serves /?commit=Search&page=N&q=TERM on 127.0.0.1, in the absolute form too, so that it also serves as
the HTTP proxy the program reaches TEE_URL through. It searches campaigns.tsv beside it (title, prices,
sold, tip, status; a case-insensitive match in the title), ten a page, writes each result in the markup
that Teesearch.GetSearchData reads, and past the last page the site's no-result text.
Usage: python3 teeview.py PORT
"""
import html
import os
import re
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

PAGE_SIZE = 10
DATA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "campaigns.tsv")


def load_campaigns():
    with open(DATA, encoding="utf-8") as f:
        return [line.rstrip("\n").split("\t") for line in f if line.strip()]


def result_html(host, campaign):
    title, prices, sold, tip, status = campaign
    slug = re.sub(r"[^a-z0-9]+", "-", title.lower()).strip("-")
    price = f"<h4>{html.escape(prices)}</h4>" if prices else ""
    return (f'<div class="col-sm-3 tee-result"><div class="thumbnail">'
            f'<img src="http://{host}/img/{slug}-front.png" data-back="http://{host}/img/{slug}-back.png">'
            f'<div class="caption"><h3><a href="http://{host}/{slug}">{html.escape(title)}</a></h3>{price}'
            f"<p>\n{sold} / {tip}\n<br>\n{html.escape(status)}\n</p></div></div></div>")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = parse_qs(url.query)
        if url.path not in ("", "/") or query.get("commit") != ["Search"]:
            self.send_error(404)
            return
        term = query.get("q", [""])[0].lower()
        page = int(query.get("page", ["1"])[0])
        found = [c for c in load_campaigns() if term in c[0].lower()]
        shown = found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE] if page > 0 else []
        host = url.netloc or self.headers.get("Host", "localhost")
        if shown:
            body = "".join(result_html(host, c) for c in shown)
        else:
            body = "<strong>No result! Try another search.</strong>"
        data = f"<html><body><div class=\"results\">{body}</div></body></html>".encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
