#!/usr/bin/env python3
# 基盤地図情報ダウンロードサービスのスタンドイン（代用サーバ）。
# 本物のサービスにはこのマシンから接続できないため、FGDDownloader が送る要求（src/Web/*.cs）に
# HtmlUtil が解析できる形で答える小さなサーバ。カタログは下の CATALOGUE だけで、
# ファイルの中身は要求のたびに作る zip（中に GML/XML のテキスト1つ）。
# 使い方: python3 stubs/fgd_service.py [--port 50080] [--user fgduser] [--password fgdpass] [--delay 秒]
# （--delay はファイル1つを返すまでの待ち時間。ダウンロード中の進捗やキャンセルを見るため）
import argparse
import base64
import html
import io
import secrets
import threading
import time
import zipfile
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

# 都道府県 -> 市区町村 -> 基本項目の種類
CATALOGUE = {
    "東京都": {"code": "13", "cities": {"千代田区": "101", "港区": "103", "新宿区": "104"}},
    "神奈川県": {"code": "14", "cities": {"横浜市": "100", "川崎市": "130"}},
}
MOUNTAINS = {"日高山脈": "6442", "赤石山脈": "5238"}
ITEMS = ["BldA", "RdEdg"]

SESSION_COOKIE = "PHPSESSID"


def build_files():
    """カタログから (名前, 地域, 種別, 高さ) のファイルに通し番号の id を振る。"""
    files = []
    for pref, info in CATALOGUE.items():
        for city, code in info["cities"].items():
            for item in ITEMS:
                name = "FG-GML-%s%s-%s-20240101.zip" % (info["code"], code, item)
                files.append((name, "%s %s" % (pref, city), ("basic", pref, city), 0))
        for mesh in ("01", "02"):
            files.append(("FG-GML-%s-%s-DEM5A-20240101.zip" % (info["code"], mesh), pref, ("dem", pref), 1))
        for mesh in ("01", "02"):
            files.append(("FG-GML-%s-%s-DEM10B-20240101.zip" % (info["code"], mesh), pref, ("dem", pref), 2))
    for mt, mesh in MOUNTAINS.items():
        for part in ("00", "01"):
            files.append(("FG-GML-%s-%s-DEM10B-20240101.zip" % (mesh, part), mt, ("dem", mt), 2))
    return {i + 1001: f for i, f in enumerate(files)}


FILES = build_files()


class Session:
    def __init__(self, user):
        self.user = user
        self.authorised = False
        # data=0 の基本項目リストと、data=1 の高さ別（1=5m, 2=10m）リスト
        self.lists = {0: [], 1: [], 2: []}


class Service:
    def __init__(self, user, password, delay):
        self.user = user
        self.password = password
        self.delay = delay
        self.sessions = {}
        self.lock = threading.Lock()


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    service = None

    def log_message(self, fmt, *args):
        pass

    # --- 共通 ---
    def cookies(self):
        result = {}
        for header in self.headers.get_all("Cookie") or []:
            for part in header.split(";"):
                if "=" in part:
                    k, v = part.strip().split("=", 1)
                    result[k] = v
        return result

    def form(self):
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length).decode("utf-8") if length else ""
        return {k: v for k, v in parse_qs(body, keep_blank_values=True).items()}

    def send(self, status, body, content_type="text/html; charset=UTF-8", extra=()):
        data = body.encode("utf-8") if isinstance(body, str) else body
        self.send_response(status)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.send_header("Connection", "close")
        for k, v in extra:
            self.send_header(k, v)
        self.end_headers()
        self.wfile.write(data)

    def session(self, authorised=True):
        s = self.service.sessions.get(self.cookies().get(SESSION_COOKIE))
        if s is None or (authorised and not s.authorised):
            return None
        return s

    def forbidden(self):
        self.send(403, "<html><body>403 Forbidden: %s</body></html>" % html.escape(self.path))

    # --- GET web/download.php: ログイン ---
    def do_GET(self):
        if self.path.split("?")[0] != "/web/download.php":
            return self.send(404, "<html><body>404 Not Found: %s</body></html>" % html.escape(self.path))
        gate = self.cookies().get("HTTP_X_SRGATEINFO", "")
        try:
            user, password = base64.b64decode(gate[1:]).decode("utf-8").split(":", 1)
        except Exception:
            user, password = None, None
        if not gate.startswith("2") or user != self.service.user or password != self.service.password:
            return self.forbidden()
        token = secrets.token_hex(16)
        with self.service.lock:
            self.service.sessions[token] = Session(user)
        self.send(200, "<html><body>ようこそ %s さん</body></html>" % html.escape(user),
                  extra=[("Set-Cookie", "%s=%s; Path=/" % (SESSION_COOKIE, token))])

    # --- POST ---
    def do_POST(self):
        path = self.path.split("?")[0]
        form = self.form()
        routes = {
            "/download/enquete.php": self.enquete,
            "/download/Ajax/city.php": self.city,
            "/download/Ajax/mt.php": self.mountain,
            "/download/list.php": self.file_list,
            "/download/dl.php": self.download,
            "/download/LogOut.php": self.logout,
        }
        if path not in routes:
            return self.send(404, "<html><body>404 Not Found: %s</body></html>" % html.escape(path))
        routes[path](form)

    def enquete(self, form):
        s = self.session(authorised=False)
        if (s is None or self.cookies().get("FGD_COOKIE_TEST") != "READY"
                or form.get("UserId", [""])[0] != s.user):
            return self.forbidden()
        s.authorised = True
        self.send(200, "<html><body>%s さんを認証しました</body></html>" % html.escape(s.user))

    def city(self, form):
        if self.session() is None:
            return self.forbidden()
        pref = CATALOGUE.get(form.get("pref", [""])[0], {"cities": {}})
        self.send(200, ",".join(pref["cities"]))

    def mountain(self, form):
        self.send(200, ",".join(MOUNTAINS))

    def file_list(self, form):
        s = self.session()
        if s is None:
            return self.forbidden()
        data = int(form.get("data", ["0"])[0])
        key = 0 if data == 0 else int(form.get("height", ["1"])[0])
        with self.service.lock:
            lst = s.lists.setdefault(key, [])
            if "delfile" in form:
                gone = {int(i) for i in form["delfile"][0].split(",") if i.strip().isdigit()}
                lst[:] = [fid for i, fid in enumerate(lst) if i not in gone]
            else:
                for fid in self.matching(form, data, key):
                    if fid not in lst:
                        lst.append(fid)
            entries = list(lst)
        self.send(200, self.list_page(entries, data))

    @staticmethod
    def matching(form, data, height):
        if data == 0:
            pref = form.get("pref", [""])[0]
            cities = form.get("citys[]", [])
            return [fid for fid, (_, _, where, _) in FILES.items()
                    if where[0] == "basic" and where[1] == pref and where[2] in cities]
        if height == 1:
            area = form.get("m5", [""])[0]
        else:
            area = form.get("m10", [""])[0] or form.get("mMt", [""])[0]
        return [fid for fid, (_, _, where, h) in FILES.items()
                if where == ("dem", area) and h == height]

    @staticmethod
    def list_page(entries, data):
        rows = []
        for fid in entries:
            name = html.escape(FILES[fid][0])
            if data == 0:
                field = '<input type="hidden" name="DLFile0" value="%s">%s' % (name, name)
            else:
                field = '<input type="checkbox" name="del" value="%s">%s' % (name, name)
            rows.append('<tr><td>%s</td><td><input type="button" value="ダウンロード" '
                        'onclick="download(this,%d)"></td></tr>' % (field, fid))
        return ('<html><head><meta charset="UTF-8"><title>ダウンロードファイルリスト</title></head><body>\n'
                '<form method="post" action="list.php">\n'
                '<p><input type="checkbox" id="allcheck" onclick="allCheck(this)">全選択（%d件）</p>\n'
                '<table>\n%s\n</table>\n'
                '<input type="button" value="削除" onclick="deleteFile(this.form)">\n'
                '</form></body></html>\n') % (len(entries), "\n".join(rows))

    def download(self, form):
        if self.session() is None:
            return self.forbidden()
        try:
            name, area, _, _ = FILES[int(form.get("selListId", [""])[0])]
        except (KeyError, ValueError):
            return self.send(404, "<html><body>404 Not Found: selListId</body></html>")
        time.sleep(self.service.delay)
        xml_name = name[:-4] + ".xml"
        body = ('<?xml version="1.0" encoding="UTF-8"?>\n'
                '<Dataset>\n  <fileName>%s</fileName>\n  <area>%s</area>\n</Dataset>\n'
                % (html.escape(xml_name), html.escape(area)))
        buf = io.BytesIO()
        with zipfile.ZipFile(buf, "w", zipfile.ZIP_DEFLATED) as z:
            z.writestr(xml_name, body)
        self.send(200, buf.getvalue(), "application/zip",
                  [("Content-Disposition", 'attachment; filename="%s"' % name)])

    def logout(self, form):
        if "logout" not in form:
            return self.send(400, "<html><body>400 Bad Request</body></html>")
        self.send(200, "<html><body>%sしました</body></html>" % html.escape(form["logout"][0]))


def main():
    parser = argparse.ArgumentParser(description="基盤地図情報ダウンロードサービスのスタンドイン")
    parser.add_argument("--port", type=int, default=50080)
    parser.add_argument("--user", default="fgduser")
    parser.add_argument("--password", default="fgdpass")
    parser.add_argument("--delay", type=float, default=0.0)
    args = parser.parse_args()
    Handler.service = Service(args.user, args.password, args.delay)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Handler)
    print("fgd_service: http://localhost:%d/ (user %s)" % (args.port, args.user), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
