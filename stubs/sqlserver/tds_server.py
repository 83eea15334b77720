#!/usr/bin/env python3
# STAND-IN FOR SQL SERVER (development and tests only; not part of the shipped program).
# A small TDS 7.4 server on 127.0.0.1 for the SqlClient in Mono's System.Data: PRELOGIN without
# encryption, LOGIN7 (the Integrated Security SSPI blob is accepted without a challenge), SQL
# batches and RPC sp_executesql. The database comes from LOGIN7's AttachDbFilename: its file base
# name (TWMdb, TWTlPicsdb, UserOwnImgDB, OldSPImageDB) picks <data>/<name>.mdf (a SQLite file), built from
# 001_CaldeVo/Database/<name>.sql when missing; no file means master. tsql.py does the T-SQL.
#   python3 stubs/sqlserver/tds_server.py --data <folder> [--port 1433] [--scripts <dir>] [--trace]
import argparse
import datetime as dt
import decimal
import os
import socketserver
import struct
import sys

sys.dont_write_bytecode = True       # no __pycache__ in the repository
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import tsql  # noqa: E402
from tsql import SqlError, T  # noqa: E402

COLLATION = b'\x09\x04\xd0\x00\x34'        # SQL_Latin1_General_CP1_CI_AS
OPTS = None


def us(s):
    b = s.encode('utf-16-le')
    return struct.pack('<H', len(s)) + b


def bv(s):
    return struct.pack('<B', len(s)) + s.encode('utf-16-le')


def done(tok, status, cmd, n):
    return struct.pack('<BHHQ', tok, status, cmd, n)


def envchange(typ, new, old):
    body = struct.pack('<B', typ) + (bv(new) + bv(old) if isinstance(new, str) else
                                     struct.pack('<B', len(new)) + new + struct.pack('<B', len(old)) + old)
    return struct.pack('<BH', 0xE3, len(body)) + body


def error_token(e, info=False):
    body = struct.pack('<iBB', e.number, 1, 0 if info else e.cls) + us(str(e)[:4000]) + bv('CALDEVO-STANDIN') + \
        bv('') + struct.pack('<i', 1)
    return struct.pack('<BH', 0xAB if info else 0xAA, len(body)) + body


# ------------------------------------------------------------------ result encoding
def colinfo(t):
    """TYPE_INFO of a result column of SQL Server type t."""
    n = t.name
    if n in ('int', 'bigint', 'smallint', 'tinyint'):
        return struct.pack('<BB', 0x26, {'int': 4, 'bigint': 8, 'smallint': 2, 'tinyint': 1}[n])
    if n == 'bit':
        return b'\x68\x01'
    if n in ('float', 'real'):
        return b'\x6d\x08'
    if n in tsql.DECS:
        return struct.pack('<BBBB', 0x6C if n == 'numeric' else 0x6A, declen(t.prec), t.prec, t.scale)
    if n in tsql.DATES:
        return b'\x6f\x04' if n == 'smalldatetime' else b'\x6f\x08'
    if n in tsql.BINS:
        return struct.pack('<BH', 0xA5, 0xFFFF if t.size < 0 or t.size > 8000 else max(t.size, 1))
    size = 0xFFFF if t.size < 0 or t.size > 4000 else max(t.size, 1) * 2
    return struct.pack('<BH', 0xEF if n in ('nchar', 'char') and size != 0xFFFF else 0xE7, size) + COLLATION


def declen(p):
    return 5 if p <= 9 else 9 if p <= 19 else 13 if p <= 28 else 17


def plp(b):
    if b is None:
        return b'\xff' * 8
    return struct.pack('<Q', len(b)) + (struct.pack('<I', len(b)) + b if b else b'') + b'\x00\x00\x00\x00'


def encval(v, t):
    n = t.name
    if n in ('int', 'bigint', 'smallint', 'tinyint'):
        if v is None:
            return b'\x00'
        sz = {'int': 4, 'bigint': 8, 'smallint': 2, 'tinyint': 1}[n]
        return struct.pack('<B', sz) + int(v).to_bytes(sz, 'little', signed=n != 'tinyint')
    if n == 'bit':
        return b'\x00' if v is None else b'\x01' + (b'\x01' if v else b'\x00')
    if n in ('float', 'real'):
        return b'\x00' if v is None else b'\x08' + struct.pack('<d', v)
    if n in tsql.DECS:
        if v is None:
            return b'\x00'
        ln = declen(t.prec)
        i = int(v.scaleb(t.scale).to_integral_value(decimal.ROUND_HALF_UP))
        return struct.pack('<BB', ln, 0 if i < 0 else 1) + abs(i).to_bytes(ln - 1, 'little')
    if n in tsql.DATES:
        if v is None:
            return b'\x00'
        days = (v.date() - dt.date(1900, 1, 1)).days
        secs = v.hour * 3600 + v.minute * 60 + v.second
        if n == 'smalldatetime':
            return b'\x04' + struct.pack('<HH', days, secs // 60)
        ticks = round((secs + v.microsecond / 1e6) * 300)
        if ticks >= 300 * 86400:
            days, ticks = days + 1, 0
        return b'\x08' + struct.pack('<iI', days, ticks)
    b = None if v is None else (v if isinstance(v, bytes) else str(v).encode('utf-16-le'))
    if (n in tsql.BINS and (t.size < 0 or t.size > 8000)) or (n not in tsql.BINS and (t.size < 0 or t.size > 4000)):
        return plp(b)
    return b'\xff\xff' if b is None else struct.pack('<H', len(b)) + b


def resultset(r):
    out = [struct.pack('<BH', 0x81, len(r.cols))]
    for name, t in r.cols:
        out.append(struct.pack('<IH', 0, 0x09) + colinfo(t) + bv(name or ''))
    for row in r.rows:
        out.append(b'\xd1' + b''.join(encval(v, t) for v, (_, t) in zip(row, r.cols)))
    return b''.join(out)


# ------------------------------------------------------------------ request decoding
class Reader:
    def __init__(self, b, pos=0):
        self.b, self.p = b, pos

    def take(self, n):
        v = self.b[self.p:self.p + n]
        if len(v) < n:
            raise SqlError('Malformed request (stand-in).', 50000)
        self.p += n
        return v

    def u(self, fmt):
        return struct.unpack('<' + fmt, self.take(struct.calcsize('<' + fmt)))[0]

    def plp(self):
        total = self.u('Q')
        if total == 0xFFFFFFFFFFFFFFFF:
            return None
        out = b''
        while True:
            n = self.u('I')
            if n == 0:
                return out
            out += self.take(n)


def read_param(r):
    """One RPC parameter: (name, value, declared SQL Server type)."""
    name = r.take(r.u('B') * 2).decode('utf-16-le').lower()
    r.u('B')
    ty = r.u('B')
    fixed = {0x30: (1, 'tinyint'), 0x34: (2, 'smallint'), 0x38: (4, 'int'), 0x7F: (8, 'bigint'), 0x32: (1, 'bit'),
             0x3E: (8, 'float'), 0x3B: (4, 'real'), 0x3D: (8, 'datetime'), 0x3A: (4, 'smalldatetime'),
             0x1F: (0, 'int')}
    if ty in fixed:
        ln, tn = fixed[ty]
        return name, decode(tn, r.take(ln) if ln else None, 0), T(tn)
    if ty in (0x26, 0x68, 0x6D, 0x6F):
        maxlen = r.u('B')
        ln = r.u('B')
        data = r.take(ln) if ln else None
        tn = {0x26: {1: 'tinyint', 2: 'smallint', 4: 'int', 8: 'bigint'}.get(maxlen, 'int'), 0x68: 'bit',
              0x6D: 'float', 0x6F: 'smalldatetime' if maxlen == 4 else 'datetime'}[ty]
        return name, decode(tn, data, 0), tsql.mk_type(tn)
    if ty in (0x6A, 0x6C):
        r.u('B')
        prec, scale = r.u('B'), r.u('B')
        ln = r.u('B')
        data = r.take(ln) if ln else None
        return name, decode('decimal', data, scale), T('decimal', 0, prec, scale)
    if ty in (0xE7, 0xEF, 0xA7, 0xAF, 0xA5, 0xAD):
        maxlen = r.u('H')
        if ty not in (0xA5, 0xAD):
            r.take(5)
        if maxlen == 0xFFFF:
            data = r.plp()
        else:
            ln = r.u('H')
            data = None if ln == 0xFFFF else r.take(ln)
        if ty in (0xA5, 0xAD):
            return name, data, T('varbinary', -1)
        wide = ty in (0xE7, 0xEF)
        s = None if data is None else data.decode('utf-16-le' if wide else 'cp1252')
        return name, s, T('nvarchar' if wide else 'varchar', -1 if maxlen == 0xFFFF else maxlen // (2 if wide else 1))
    raise SqlError('Parameter type 0x%02X is not supported by the stand-in.' % ty, 8016)


def decode(tn, data, scale):
    if data is None:
        return None
    if tn in ('tinyint', 'smallint', 'int', 'bigint'):
        return int.from_bytes(data, 'little', signed=tn != 'tinyint')
    if tn == 'bit':
        return data[0] != 0
    if tn in ('float', 'real'):
        return struct.unpack('<d' if len(data) == 8 else '<f', data)[0]
    if tn == 'decimal':
        return decimal.Decimal(int.from_bytes(data[1:], 'little') * (1 if data[0] else -1)).scaleb(-scale)
    if tn in ('datetime', 'smalldatetime'):
        if len(data) == 4:
            d, m = struct.unpack('<HH', data)
            return dt.datetime(1900, 1, 1) + dt.timedelta(days=d, minutes=m)
        d, ticks = struct.unpack('<iI', data)
        return dt.datetime(1900, 1, 1) + dt.timedelta(days=d, milliseconds=round(ticks * 10 / 3))
    return data


def split_decls(s):
    """'@a nvarchar(10),@b int' -> {'@a': T, '@b': T}"""
    out = {}
    for part in tsql.split_top(tsql.tokenize(s or '')):
        if part and part[0].k == 'v':
            ty = ''.join(t.v for t in part[1:] if not tsql.kw(t, 'OUTPUT', 'OUT'))
            out[part[0].v] = tsql.parse_type_str(ty)
    return out


# ------------------------------------------------------------------ connection
class Handler(socketserver.BaseRequestHandler):
    def setup(self):
        self.session, self.packet_size, self.pid = None, 4096, 1

    def recv_exact(self, n):
        b = b''
        while len(b) < n:
            c = self.request.recv(n - len(b))
            if not c:
                raise ConnectionError
            b += c
        return b

    def read_message(self):
        typ, status, payload, first = None, 0, b'', True
        while True:
            h = self.recv_exact(8)
            t, st, ln = struct.unpack('>BBH', h[:4])
            if first:
                typ, status, first = t, st, False
            payload += self.recv_exact(ln - 8)
            if st & 0x01:
                return typ, status, payload

    def send(self, data, typ=0x04):
        size = self.packet_size - 8
        chunks = [data[i:i + size] for i in range(0, len(data), size)] or [b'']
        out = []
        for k, c in enumerate(chunks):
            out.append(struct.pack('>BBHHBB', typ, 1 if k == len(chunks) - 1 else 0, len(c) + 8, 0x33,
                                   self.pid & 0xFF, 0) + c)
            self.pid += 1
        self.request.sendall(b''.join(out))

    def handle(self):
        try:
            while True:
                typ, status, payload = self.read_message()
                if typ == 0x12:
                    self.prelogin()
                elif typ == 0x10:
                    if not self.login(payload):
                        return
                elif typ in (0x01, 0x03):
                    self.request_(typ, status, payload)
                elif typ == 0x06:
                    self.send(done(0xFD, 0x20, 0, 0))
                elif typ == 0x0E:
                    self.send(done(0xFD, 0, 0, 0))
                else:
                    return
        except (ConnectionError, OSError):
            pass
        finally:
            if self.session:
                self.session.con.close()

    def prelogin(self):
        opts = [(0x00, b'\x0f\x00\x07\xd0\x00\x00'), (0x01, b'\x02'), (0x02, b'\x00'), (0x03, b''), (0x04, b'\x00')]
        pos, head, body = 5 * len(opts) + 1, b'', b''
        for tok, data in opts:
            head += struct.pack('>BHH', tok, pos + len(body), len(data))
            body += data
        self.send(head + b'\xff' + body, 0x04)

    def login(self, p):
        def field(off):
            ib, cch = struct.unpack('<HH', p[off:off + 4])
            return p[ib:ib + cch * 2].decode('utf-16-le')
        self.packet_size = max(512, min(struct.unpack('<I', p[8:12])[0] or 4096, 32767))
        database, attach = field(68), field(82)
        base = attach.replace('\\', '/').split('/')[-1].strip()
        name = os.path.splitext(base)[0] if base else (database or 'master')
        out = []
        try:
            db, con = tsql.open_db(name if base else 'master', OPTS.data, OPTS.scripts)
        except Exception as e:
            e = e if isinstance(e, SqlError) else SqlError('Cannot open database (stand-in: %r).' % e, 4060)
            trace('login %r failed: %s' % (attach or database, e))
            self.send(error_token(e) + done(0xFD, 0x02, 0, 0))
            return False
        self.session = tsql.Session(db, con)
        trace('login %s' % db.name)
        out.append(envchange(1, db.name, 'master'))
        out.append(envchange(7, COLLATION, b''))
        out.append(envchange(2, 'us_english', ''))
        prog = bv('Microsoft SQL Server')
        body = struct.pack('<B', 1) + b'\x74\x00\x00\x04' + prog + b'\x0f\x00\x07\xd0'
        out.append(struct.pack('<BH', 0xAD, len(body)) + body)
        out.append(envchange(4, str(self.packet_size), '4096'))
        out.append(done(0xFD, 0, 0, 0))
        self.send(b''.join(out))
        return True

    def request_(self, typ, status, p):
        r = Reader(p)
        r.take(r.u('I') - 4)
        prefix = b''
        if status & 0x18 and self.session:
            self.session.reset()
            prefix = envchange(18, b'', b'')
        try:
            if typ == 0x01:
                sql, params, ptypes = p[r.p:].decode('utf-16-le'), {}, {}
            else:
                n = r.u('H')
                proc = r.u('H') if n == 0xFFFF else r.take(n * 2).decode('utf-16-le')
                r.u('H')
                if proc not in (10, 'sp_executesql', 'SP_EXECUTESQL'):
                    raise SqlError('Only sp_executesql is supported by the stand-in (got %s).' % proc, 2812)
                vals = []
                while r.p < len(p):
                    vals.append(read_param(r))
                sql = vals[0][1]
                decls = split_decls(vals[1][1]) if len(vals) > 1 else {}
                params = {k: v for k, v, _ in vals[2:]}
                ptypes = {k: decls.get(k, t) for k, v, t in vals[2:]}
            trace('%s %s%s' % (self.session.db.name, ' '.join(sql.split())[:2000], ' %r' % params if params else ''))
            results = self.session.run(sql, params, ptypes)
            body = self.encode(results, typ == 0x03)
        except SqlError as e:
            trace('  -> error %d: %s' % (e.number, e))
            tk = 0xFE if typ == 0x03 else 0xFD
            body = error_token(e) + (done(0xFF, 0x02, 0, 0) + b'\x79' + struct.pack('<i', 0) if typ == 0x03
                                     else b'') + done(tk, 0x02, 0, 0)
        except Exception as e:      # a bug in the stand-in: still answer as SQL Server would
            import traceback
            traceback.print_exc()
            err = SqlError('Stand-in internal error: %r' % e, 50000)
            body = error_token(err) + done(0xFE if typ == 0x03 else 0xFD, 0x02, 0, 0)
        self.send(prefix + body)

    def encode(self, results, rpc):
        out = []
        for k, res in enumerate(results):
            tok = 0xFF if rpc else 0xFD
            more = 0x01 if (k < len(results) - 1 or rpc) else 0
            if res.cols is not None:
                out.append(resultset(res))
            trace('  -> %s %s' % ('rows' if res.cols is not None else 'count', res.n))
            out.append(done(tok, more | 0x10, res.cmd, res.n))
        if rpc:
            out.append(b'\x79' + struct.pack('<i', 0) + done(0xFE, 0, 0xE0, 0))
        elif not results:
            out.append(done(0xFD, 0, 0, 0))
        return b''.join(out)


def trace(msg):
    if OPTS and OPTS.trace:
        print(msg, file=sys.stderr, flush=True)


class Server(socketserver.ThreadingTCPServer):
    allow_reuse_address = True
    daemon_threads = True


def main():
    global OPTS
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description='Stand-in for SQL Server (TDS on 127.0.0.1, SQLite underneath).')
    ap.add_argument('--data', required=True, help='folder for the SQLite files (made from the scripts if missing)')
    ap.add_argument('--port', type=int, default=1433)
    ap.add_argument('--scripts', default=os.path.normpath(os.path.join(here, '..', '..', '001_CaldeVo', 'Database')))
    ap.add_argument('--trace', action='store_true', help='print every batch and its outcome on stderr')
    OPTS = ap.parse_args()
    if OPTS.trace:
        tsql.TRACE = trace
    os.makedirs(OPTS.data, exist_ok=True)
    # The shipped databases are on hand from the start, as the installed server has them.
    for f in sorted(os.listdir(OPTS.scripts)):
        name, ext = os.path.splitext(f)
        path = os.path.join(OPTS.data, name + '.mdf')
        if ext.lower() == '.sql' and not os.path.exists(path):
            tsql.build(name, path, OPTS.scripts)
    srv = Server(('127.0.0.1', OPTS.port), Handler)
    print('SQL Server stand-in listening on 127.0.0.1:%d (data %s)' % (OPTS.port, OPTS.data), flush=True)
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
