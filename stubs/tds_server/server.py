#!/usr/bin/env python3
"""Replacement for the company's SQL Server: a small TDS 7.4 server on 127.0.0.1.

Speaks enough of SQL Server's wire protocol for the SqlClient of Mono (System.Data.dll, the corefx
managed TDS parser) to log in with SQL authentication, run a batch and read the rows back.  The
statements run on a SQLite store of its own (DIR/<database>.db, one file per Initial Catalog) after the
small rewrite of T-SQL forms of the web-service replacement (stubs/ws_server/server.py, imported).

  python3 stubs/tds_server/server.py --port 14330 --data DIR --user sa --password segredo
  (several users: --users "sa=segredo;leitura=123"); the program's server name is 127.0.0.1,14330.
"""
import argparse
import importlib.util
import datetime
import decimal
import os
import re
import socketserver
import sqlite3
import struct
import threading
import uuid

PKT_SQLBATCH, PKT_RPC, PKT_REPLY, PKT_ATTENTION, PKT_LOGIN7, PKT_PRELOGIN = 0x01, 0x03, 0x04, 0x06, 0x10, 0x12
PACKET_SIZE = 4096
COLLATION = bytes([0x09, 0x04, 0xD0, 0x00, 0x34])  # SQL_Latin1_General_CP1_CI_AS
SERVER_NAME = "VELVIZA-TDS"
EPOCH = datetime.datetime(1900, 1, 1)


def us_varchar(s):
    b = s.encode("utf-16-le")
    return struct.pack("<H", len(b) // 2) + b


def b_varchar(s):
    b = s.encode("utf-16-le")
    return struct.pack("<B", len(b) // 2) + b


# ---------------------------------------------------------------- tokens
def tok_envchange(kind, new, old=""):
    body = bytes([kind]) + b_varchar(new) + b_varchar(old)
    return b"\xE3" + struct.pack("<H", len(body)) + body


def tok_envchange_collation():
    body = b"\x07" + bytes([len(COLLATION)]) + COLLATION + b"\x00"
    return b"\xE3" + struct.pack("<H", len(body)) + body


def tok_info(number, msg, cls=0, token=0xAB, state=1):
    body = struct.pack("<iBB", number, state, cls) + us_varchar(msg) + b_varchar(SERVER_NAME) + b_varchar("") + struct.pack("<i", 1)
    return bytes([token]) + struct.pack("<H", len(body)) + body


def tok_error(number, msg, cls=16, state=1):
    return tok_info(number, msg, cls, 0xAA, state)


def tok_loginack():
    body = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("Microsoft SQL Server") + bytes([11, 0, 0x0B, 0xB8])
    return b"\xAD" + struct.pack("<H", len(body)) + body


def tok_done(status=0, curcmd=0, rows=0, token=0xFD):
    return bytes([token]) + struct.pack("<HHQ", status, curcmd, rows)


DONE_MORE, DONE_ERROR, DONE_COUNT, DONE_ATTN = 0x01, 0x02, 0x10, 0x20


# ---------------------------------------------------------------- result sets
def _kind(values):
    """SQL Server type chosen for a column from its SQLite values (None when all are NULL)."""
    kinds = set()
    for v in values:
        if v is None:
            continue
        if isinstance(v, bool):
            kinds.add("bit")
        elif isinstance(v, int):
            kinds.add("bigint" if not -2**31 <= v < 2**31 else "int")
        elif isinstance(v, float):
            kinds.add("float")
        elif isinstance(v, decimal.Decimal):
            kinds.add("decimal")
        elif isinstance(v, datetime.datetime) or isinstance(v, datetime.date):
            kinds.add("datetime")
        elif isinstance(v, bytes):
            kinds.add("binary")
        else:
            kinds.add("str")
    if not kinds:
        return "str"
    if len(kinds) == 1:
        return kinds.pop()
    if kinds <= {"bit", "int", "bigint"}:
        return "bigint"
    if kinds <= {"int", "bigint", "float"}:
        return "float"
    if kinds <= {"int", "bigint", "decimal"}:
        return "decimal"
    if kinds <= {"int", "bigint", "decimal", "float"}:
        return "float"
    return "str"


def _scale(values):
    s = 0
    for v in values:
        if isinstance(v, decimal.Decimal):
            e = v.normalize().as_tuple().exponent
            if isinstance(e, int) and -e > s:
                s = -e
    return min(s, 10)


def _text(v):
    if isinstance(v, float):
        return repr(v)
    if isinstance(v, bytes):
        return v.hex()
    return str(v)


def result_set(names, rows):
    cols = list(zip(*rows)) if rows else [[] for _ in names]
    kinds, meta = [], []
    for name, values in zip(names, cols):
        k = _kind(values)
        extra = None
        if k == "str":
            long_ = any(v is not None and len(_text(v)) > 4000 for v in values)
            extra = long_
            ti = b"\xE7" + (b"\xFF\xFF" if long_ else struct.pack("<H", 8000)) + COLLATION
        elif k == "bit":
            ti = b"\x68\x01"
        elif k == "int":
            ti = b"\x26\x04"
        elif k == "bigint":
            ti = b"\x26\x08"
        elif k == "float":
            ti = b"\x6D\x08"
        elif k == "decimal":
            extra = _scale(values)
            ti = b"\x6A\x11" + bytes([38, extra])
        elif k == "datetime":
            ti = b"\x6F\x08"
        else:  # binary
            ti = b"\xA5" + struct.pack("<H", 8000)
        kinds.append((k, extra))
        meta.append(struct.pack("<IH", 0, 0x0001) + ti + b_varchar(name or ""))
    out = [b"\x81" + struct.pack("<H", len(names)) + b"".join(meta)]
    for row in rows:
        out.append(b"\xD1" + b"".join(_value(k, extra, v) for (k, extra), v in zip(kinds, row)))
    return b"".join(out)


def _value(k, extra, v):
    if k == "str":
        if extra:  # nvarchar(max): partially length-prefixed
            if v is None:
                return b"\xFF" * 8
            b = _text(v).encode("utf-16-le")
            return struct.pack("<Q", len(b)) + (struct.pack("<I", len(b)) + b if b else b"") + b"\x00\x00\x00\x00"
        if v is None:
            return b"\xFF\xFF"
        b = _text(v).encode("utf-16-le")
        return struct.pack("<H", len(b)) + b
    if v is None:
        return b"\x00"
    if k == "bit":
        return b"\x01" + (b"\x01" if v else b"\x00")
    if k == "int":
        return b"\x04" + struct.pack("<i", int(v))
    if k == "bigint":
        return b"\x08" + struct.pack("<q", int(v))
    if k == "float":
        return b"\x08" + struct.pack("<d", float(v))
    if k == "decimal":
        n = int((decimal.Decimal(v) * (decimal.Decimal(10) ** extra)).to_integral_value(decimal.ROUND_HALF_UP))
        return b"\x11" + (b"\x01" if n >= 0 else b"\x00") + abs(n).to_bytes(16, "little")
    if k == "datetime":
        if not isinstance(v, datetime.datetime):
            v = datetime.datetime(v.year, v.month, v.day)
        d = v - EPOCH
        ticks = round((d.seconds + d.microseconds / 1e6) * 300)
        return b"\x08" + struct.pack("<iI", d.days, ticks)
    b = bytes(v)
    return struct.pack("<H", len(b)) + b


# ---------------------------------------------------------------- store
def _parse_datetime(b):
    s = b.decode()
    for f in ("%Y-%m-%d %H:%M:%S.%f", "%Y-%m-%d %H:%M:%S", "%Y-%m-%dT%H:%M:%S", "%Y-%m-%d %H:%M", "%Y-%m-%d"):
        try:
            return datetime.datetime.strptime(s, f)
        except ValueError:
            pass
    return s


def _parse_decimal(b):
    try:
        return decimal.Decimal(b.decode())
    except decimal.InvalidOperation:
        return b.decode()


for _t in ("DATETIME", "DATE", "SMALLDATETIME", "DATETIME2"):
    sqlite3.register_converter(_t, _parse_datetime)
for _t in ("DECIMAL", "NUMERIC", "MONEY", "SMALLMONEY"):
    sqlite3.register_converter(_t, _parse_decimal)
sqlite3.register_converter("BIT", lambda b: b not in (b"0", b"", b"False", b"false"))
sqlite3.register_adapter(decimal.Decimal, str)


# ---------------------------------------------------------------- T-SQL -> SQLite
# The rewrite of T-SQL forms is the web-service replacement's (stubs/ws_server/server.py): tokens_de,
# separar (statements, declare/set @var), Traducao (names, functions, top, '+'), preparar_conexao.
def _carregar_ws():
    caminho = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "ws_server", "server.py")
    spec = importlib.util.spec_from_file_location("ws_server", caminho)
    mod = importlib.util.module_from_spec(spec)
    spec.loader.exec_module(mod)
    return mod


WS = _carregar_ws()


def _datas(toks):
    """'2024-1-01' literals (SQL Server reads them as dates) padded to ISO, so text comparisons hold."""
    pad = lambda m: "'%s-%02d-%02d" % (m.group(1), int(m.group(2)), int(m.group(3)))
    return [(k, re.sub(r"^'(\d{4})-(\d{1,2})-(\d{1,2})(?=[ T'])", pad, t)) if k == "str" else (k, t) for k, t in toks]


class Store:
    def __init__(self, folder, database):
        self.folder, self.database, self.anexos = folder, database, set()
        self.db = sqlite3.connect(self.caminho(database), timeout=30, isolation_level=None,
                                  detect_types=sqlite3.PARSE_DECLTYPES | sqlite3.PARSE_COLNAMES, check_same_thread=False)
        WS.preparar_conexao(self.db)

    def caminho(self, database):
        return os.path.join(self.folder, (re.sub(r"[^\w.-]", "_", database) or "master").lower() + ".db")

    def anexar(self, database):
        """db.dbo.table: the connection's own database, or another one of the store attached."""
        if database.lower() == self.database.lower():
            return "main"
        alias = "db_" + re.sub(r"\W", "_", database.lower())
        if alias not in self.anexos:
            self.db.execute("attach database ? as " + alias, (self.caminho(database),))
            self.anexos.add(alias)
        return alias

    def run(self, batch, params=None, rpc=False):
        """Runs a T-SQL batch (an sp_executesql call when rpc); returns the reply's token stream."""
        out, done = [], 0xFF if rpc else 0xFD
        try:
            decl, valores = [], {}
            for k, (nome, valor) in enumerate((params or {}).items()):
                decl += [("word", "declare"), ("word", "@" + nome), ("op", "="), ("word", ":p%d" % k)]
                valores["p%d" % k] = valor
            trad = WS.Traducao(self.anexar)
            passos = [(c.se, _low0(c.toks), trad.sql(_datas(c.toks[1:] if c.se else c.toks)))
                      for c in WS.separar(decl + WS.tokens_de(batch))]
        except (WS.ErroSQL, WS.Recusa, sqlite3.Error) as e:
            return tok_error(102, str(e), 15) + tok_done(DONE_ERROR, token=done) + self.fim(rpc)
        pular = False
        for k, (se, primeiro, sql) in enumerate(passos):
            more = DONE_MORE if rpc or k < len(passos) - 1 else 0
            if pular or primeiro in ("set", "use"):
                pular = False
                out.append(tok_done(more, 0xC1, token=done)); continue
            try:
                usados = {n: v for n, v in valores.items() if ":" + n in sql}
                if se:
                    pular = not self.db.execute("select case when " + sql + " then 1 else 0 end", usados).fetchone()[0]
                    out.append(tok_done(more, 0xC1, token=done)); continue
                cur = self.db.execute(sql, usados)
                if cur.description:
                    rows = cur.fetchall()
                    out.append(result_set([d[0] for d in cur.description], rows))
                    out.append(tok_done(DONE_COUNT | more, 0xC1, len(rows), done))
                else:
                    out.append(tok_done(DONE_COUNT | more, 0xC3, max(cur.rowcount, 0), done))
            except (sqlite3.Error, ValueError, OverflowError) as e:
                msg = str(e)
                m = re.match(r"no such table: (\S+)", msg)
                if m:
                    out.append(tok_error(208, "Invalid object name '%s'." % m.group(1)))
                elif "syntax error" in msg:
                    out.append(tok_error(102, "Incorrect syntax: %s." % msg, 15))
                else:
                    out.append(tok_error(50000, msg))
                out.append(tok_done(DONE_ERROR | (DONE_MORE if rpc else 0), token=done))
                break
        if not passos and not rpc:
            out.append(tok_done())
        return b"".join(out) + self.fim(rpc)

    @staticmethod
    def fim(rpc):
        return b"\x79" + struct.pack("<i", 0) + tok_done(0, 0xE0, 0, 0xFE) if rpc else b""


def _low0(toks):
    return toks[0][1].lower() if toks and toks[0][0] == "word" else ""


# ---------------------------------------------------------------- protocol
class Reader:
    def __init__(self, data, pos=0):
        self.d, self.p = data, pos

    def take(self, n):
        b = self.d[self.p:self.p + n]; self.p += n
        return b

    def u(self, fmt):
        v = struct.unpack_from("<" + fmt, self.d, self.p); self.p += struct.calcsize("<" + fmt)
        return v[0]


def _rpc_value(r):
    """Reads one TYPE_INFO + value of an RPC parameter."""
    t = r.u("B")
    if t in (0x26, 0x68, 0x6D, 0x6F, 0x6E, 0x24, 0x28, 0x29, 0x2A, 0x2B):
        # INTN BITN FLTN DATETIMN MONEYN GUID (size byte), DATE (none), TIME DATETIME2 DATETIMEOFFSET (scale byte)
        size = 0 if t == 0x28 else r.u("B")
        n = r.u("B")
        raw = r.take(n)
        if not n:
            return None
        if t == 0x26:
            return int.from_bytes(raw, "little", signed=True)
        if t == 0x68:
            return 1 if raw[0] else 0
        if t == 0x6D:
            return struct.unpack("<d" if n == 8 else "<f", raw)[0]
        if t == 0x6E:
            v = struct.unpack("<q", raw[4:] + raw[:4])[0] if n == 8 else struct.unpack("<i", raw)[0]
            return decimal.Decimal(v) / 10000
        if t == 0x6F:
            if n == 4:
                days, mins = struct.unpack("<HH", raw)
                return (EPOCH + datetime.timedelta(days=days, minutes=mins)).strftime("%Y-%m-%d %H:%M:%S")
            days, ticks = struct.unpack("<iI", raw)
            return (EPOCH + datetime.timedelta(days=days, seconds=ticks / 300.0)).strftime("%Y-%m-%d %H:%M:%S.%f")[:23]
        if t == 0x24:
            return str(uuid.UUID(bytes_le=raw)).upper()
        day0 = datetime.datetime(1, 1, 1)
        if t == 0x28:
            return (day0 + datetime.timedelta(days=int.from_bytes(raw, "little"))).strftime("%Y-%m-%d")
        tlen = n - (3 if t != 0x29 else 0) - (2 if t == 0x2B else 0)
        secs = int.from_bytes(raw[:tlen], "little") / 10 ** size
        if t == 0x29:
            return (day0 + datetime.timedelta(seconds=secs)).strftime("%H:%M:%S.%f")[:12]
        days = int.from_bytes(raw[tlen:tlen + 3], "little")
        return (day0 + datetime.timedelta(days=days, seconds=secs)).strftime("%Y-%m-%d %H:%M:%S.%f")[:23]
    if t in (0x6A, 0x6C):  # DECIMALN NUMERICN
        r.u("B"); r.u("B"); scale = r.u("B")
        n = r.u("B")
        raw = r.take(n)
        if not n:
            return None
        v = decimal.Decimal(int.from_bytes(raw[1:], "little")).scaleb(-scale)
        return v if raw[0] else -v
    if t in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):  # NVARCHAR NCHAR VARCHAR CHAR VARBINARY BINARY
        maxlen = r.u("H")
        if t not in (0xA5, 0xAD):
            r.take(5)
        if maxlen == 0xFFFF:  # PLP
            total = r.u("Q")
            if total == 0xFFFFFFFFFFFFFFFF:
                return None
            raw = b""
            while True:
                n = r.u("I")
                if not n:
                    break
                raw += r.take(n)
        else:
            n = r.u("H")
            if n == 0xFFFF:
                return None
            raw = r.take(n)
        if t in (0xE7, 0xEF):
            return raw.decode("utf-16-le")
        if t in (0xA7, 0xAF):
            return raw.decode("cp1252")
        return raw
    if t in (0x23, 0x63, 0x22):  # TEXT NTEXT IMAGE
        r.u("I")
        if t != 0x22:
            r.take(5)
        for _ in range(r.u("B")):
            r.take(2 * r.u("H"))
        tp = r.u("B")
        if not tp:
            return None
        r.take(tp + 8)
        raw = r.take(r.u("I"))
        return raw.decode("utf-16-le") if t == 0x63 else raw.decode("cp1252") if t == 0x23 else raw
    raise ValueError("parameter type 0x%02X is not supported" % t)


def parse_rpc(data):
    """sp_executesql request -> (statement, {name: value}); other procedures -> (name, params)."""
    r = Reader(data, struct.unpack_from("<I", data)[0])
    n = r.u("H")
    proc = r.u("H") if n == 0xFFFF else r.take(2 * n).decode("utf-16-le")
    r.u("H")
    params = []
    while r.p < len(r.d) and r.d[r.p] not in (0x80, 0xFF, 0xFE):
        name = r.take(2 * r.u("B")).decode("utf-16-le")
        r.u("B")
        params.append((name, _rpc_value(r)))
    if proc in (10, "sp_executesql"):
        stmt = params[0][1] if params else ""
        values = {k.lstrip("@"): v for k, v in params[2:]}
        return stmt, values
    return proc, params


def _password(raw):
    return bytes((((b ^ 0xA5) & 0x0F) << 4) | ((b ^ 0xA5) >> 4) for b in raw).decode("utf-16-le")


def parse_login7(p):
    def field(off):
        o, n = struct.unpack_from("<HH", p, off)
        return p[o:o + 2 * n]
    return {"user": field(40).decode("utf-16-le"), "password": _password(field(44)),
            "database": field(68).decode("utf-16-le"), "app": field(48).decode("utf-16-le")}


def prelogin_reply():
    opts = [(0x00, bytes([11, 0, 0x0B, 0xB8, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x03, b""), (0x04, b"\x00")]
    off, head, body = 5 * len(opts) + 1, b"", b""
    for t, v in opts:
        head += struct.pack(">BHH", t, off + len(body), len(v)); body += v
    return head + b"\xFF" + body


class Handler(socketserver.BaseRequestHandler):
    def read_message(self):
        data, kind = b"", None
        while True:
            head = self._recv(8)
            if head is None:
                return None, None
            kind, status, length = head[0], head[1], struct.unpack(">H", head[2:4])[0]
            body = self._recv(length - 8)
            if body is None:
                return None, None
            data += body
            if status & 0x01:
                return kind, data

    def _recv(self, n):
        buf = b""
        while len(buf) < n:
            chunk = self.request.recv(n - len(buf))
            if not chunk:
                return None
            buf += chunk
        return buf

    def send(self, kind, data):
        step, pid = PACKET_SIZE - 8, 1
        chunks = [data[i:i + step] for i in range(0, len(data), step)] or [b""]
        for k, chunk in enumerate(chunks):
            last = k == len(chunks) - 1
            self.request.sendall(struct.pack(">BBHHBB", kind, 0x01 if last else 0x00, len(chunk) + 8, 0, pid & 0xFF, 0) + chunk)
            pid += 1

    def handle(self):
        cfg, store = self.server.cfg, None
        while True:
            kind, data = self.read_message()
            if kind is None:
                break
            if kind == PKT_PRELOGIN:
                self.send(PKT_REPLY, prelogin_reply())
            elif kind == PKT_LOGIN7:
                login = parse_login7(data)
                if cfg["users"].get(login["user"]) != login["password"]:
                    self.send(PKT_REPLY, tok_error(18456, "Login failed for user '%s'." % login["user"], 14)
                              + tok_done(DONE_ERROR))
                    continue
                database = login["database"] or "master"
                store = Store(cfg["data"], database)
                self.send(PKT_REPLY, tok_envchange(1, database, "master")
                          + tok_info(5701, "Changed database context to '%s'." % database)
                          + tok_envchange_collation()
                          + tok_envchange(2, "us_english")
                          + tok_loginack()
                          + tok_envchange(4, str(PACKET_SIZE), str(PACKET_SIZE))
                          + tok_done())
            elif kind == PKT_SQLBATCH and store:
                skip = struct.unpack_from("<I", data)[0] if len(data) >= 4 else 0
                batch = data[skip:].decode("utf-16-le", "replace")
                with self.server.lock:
                    reply = store.run(batch)
                self.send(PKT_REPLY, reply)
            elif kind == PKT_RPC and store:
                try:
                    stmt, params = parse_rpc(data)
                except (ValueError, struct.error, UnicodeDecodeError) as e:
                    stmt, params = None, str(e)
                if isinstance(stmt, str) and isinstance(params, dict):
                    with self.server.lock:
                        reply = store.run(stmt, params, rpc=True)
                else:
                    reply = tok_error(2812, "Could not find stored procedure '%s'." % stmt if stmt else str(params)) + tok_done(DONE_ERROR)
                self.send(PKT_REPLY, reply)
            elif kind == PKT_ATTENTION:
                self.send(PKT_REPLY, tok_done(DONE_ATTN))
            else:
                self.send(PKT_REPLY, tok_error(50000, "Request type %d is not supported by this server." % kind)
                          + tok_done(DONE_ERROR))
        if store:
            store.db.close()


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main(argv=None):
    ap = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    ap.add_argument("--port", type=int, default=1433)
    ap.add_argument("--data", default=os.path.join(os.path.dirname(os.path.abspath(__file__)), "data"))
    ap.add_argument("--user", default="sa")
    ap.add_argument("--password", default="")
    ap.add_argument("--users", default="", help="user=password pairs separated by ';'")
    ap.add_argument("--pai", type=int, help="stop when the process with this id ends (the tests' runner)")
    a = ap.parse_args(argv)
    users = {a.user: a.password}
    for pair in filter(None, a.users.split(";")):
        u, _, p = pair.partition("=")
        users[u] = p
    os.makedirs(a.data, exist_ok=True)
    srv = Server(("127.0.0.1", a.port), Handler)
    srv.cfg = {"users": users, "data": a.data}
    srv.lock = threading.Lock()
    print("tds_server listening on 127.0.0.1:%d (data %s)" % (srv.server_address[1], a.data), flush=True)  # --port 0: a free port
    if a.pai:
        threading.Thread(target=WS.vigiar, args=(a.pai, srv), daemon=True).start()
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
