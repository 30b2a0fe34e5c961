#!/usr/bin/env python3
# Stand-in for the recruitment site www.xgzrc.com, which cannot be reached here: only the pages that
# Per_xgzrc requests (home page, company login, company page, refresh of the postings), GB2312 pages.
# It listens as an HTTP proxy, so the program keeps the site's real URLs and runs with http_proxy set.
# Usage: python3 stubs/xgzrc.py PORT ACCOUNT:PASSWORD...
import base64, secrets, sys, time
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

ENCODING = "gb2312"
COOKIE = "ASP.NET_SessionId"
LOGIN_PAGE = "<html><body>请先登录</body></html>"
companies = {}  # account -> {"password", "comid", "refreshes", "last"}
sessions = {}   # session id -> logged-in account, or None
viewstates = {}  # session id -> view state of the last company page, which a refresh must post back


def company_page(sid):
    account = sessions[sid]
    company = companies[account]
    # Base64 as ASP.NET's; the leading bytes make it start with "+", which a form value must URL-encode.
    viewstates[sid] = base64.b64encode(b"\xfb\xef" + secrets.token_bytes(10)).decode()
    return ('<html><body><form method="post" action="index.aspx">'
            '<input type="hidden" name="__VIEWSTATE" id="__VIEWSTATE"  value="%s" />'
            '<input type="hidden" name="hid_Comid" id="hid_Comid"  value="%d" />'
            '<p>%s 刷新次数:%d 最后刷新:%s</p><a href=Company/Logout.aspx>退出</a></form></body></html>'
            % (viewstates[sid], company["comid"], account, company["refreshes"], company["last"]))


class Site(BaseHTTPRequestHandler):
    def session(self):
        for part in self.headers.get("Cookie", "").split(";"):
            name, _, value = part.strip().partition("=")
            if name == COOKIE and value in sessions:
                return value
        return None

    def form(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode(ENCODING, "replace")
        return {k: v[0] for k, v in parse_qs(body, keep_blank_values=True, encoding=ENCODING).items()}

    def reply(self, page, what, cookie=None):
        data = page.encode(ENCODING)
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=gb2312")
        self.send_header("Content-Length", str(len(data)))
        if cookie:
            self.send_header("Set-Cookie", "%s=%s; path=/; HttpOnly" % (COOKIE, cookie))
        self.end_headers()
        self.wfile.write(data)
        print(self.command, self.path, what, flush=True)

    def do_GET(self):
        path, sid = urlsplit(self.path).path.lower(), self.session()
        if path == "/":
            new = None if sid else secrets.token_hex(12)
            if new:
                sessions[new] = None
            self.reply("<html><body>新工作人才网</body></html>", "home page" + (", new session" if new else ""), new)
        elif path == "/company/" and sid and sessions[sid]:
            self.reply(company_page(sid), "company page of " + sessions[sid])
        elif path == "/company/":
            self.reply(LOGIN_PAGE, "login page (not logged in)")
        else:
            self.send_error(404)

    def do_POST(self):
        path, sid, form = urlsplit(self.path).path.lower(), self.session(), self.form()
        if path == "/index.aspx":
            account = form.get("txt_comUsername", "")
            ok = sid is not None and account in companies and companies[account]["password"] == form.get("txt_comPassword")
            if ok:
                sessions[sid] = account
            self.reply("<html><body></body></html>", ("logged in " if ok else "login refused for ") + account)
        elif path == "/company/index.aspx":
            account = sessions.get(sid) if sid else None
            if not account:
                self.reply(LOGIN_PAGE, "refresh refused, login page (not logged in)")
            elif form.get("__EVENTTARGET") == "btn_Refresh" and form.get("hid_Comid") == str(companies[account]["comid"]) \
                    and form.get("__VIEWSTATE") == viewstates.get(sid):
                companies[account]["refreshes"] += 1
                companies[account]["last"] = time.strftime("%Y-%m-%d %H:%M:%S")
                self.reply(company_page(sid), "refreshed " + account)
            else:
                self.send_error(500, "Invalid postback or view state")
        else:
            self.send_error(404)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    for number, pair in enumerate(sys.argv[2:], 1):
        account, _, password = pair.partition(":")
        companies[account] = {"password": password, "comid": 1000 + number, "refreshes": 0, "last": "-"}
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), Site).serve_forever()
