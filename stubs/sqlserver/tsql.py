# STAND-IN FOR SQL SERVER (development and tests only; not part of the shipped program).
# The T-SQL half of stubs/sqlserver: it translates the T-SQL dialect CaldeVo sends into SQLite,
# runs it on one SQLite file per attached .mdf, keeps its own record of every column's declared
# T-SQL type and answers the catalog (INFORMATION_SCHEMA, sys.*, OBJECT_ID) from that record.
# tds_server.py puts it on the wire.
import datetime as dt
import decimal
import json
import os
import re
import sqlite3
import threading


class SqlError(Exception):
    def __init__(self, msg, number=50000, cls=16):
        super().__init__(msg)
        self.number, self.cls = number, cls


LOCK = threading.RLock()      # every batch of every session runs under this one lock
TRACE = None                  # set to a print-like function to log the DDL that runs

# ---------------------------------------------------------------- types
CHARS = {'nvarchar', 'varchar', 'nchar', 'char', 'ntext', 'text'}
INTS = {'int', 'bigint', 'smallint', 'tinyint'}
DECS = {'decimal', 'numeric', 'money', 'smallmoney'}
FLTS = {'float', 'real'}
DATES = {'datetime', 'smalldatetime', 'date', 'datetime2'}
BINS = {'varbinary', 'binary', 'image'}


class T:
    __slots__ = ('name', 'size', 'prec', 'scale')

    def __init__(self, name, size=0, prec=0, scale=0):
        self.name, self.size, self.prec, self.scale = name, size, prec, scale

    def __str__(self):
        n = self.name
        if n in ('nvarchar', 'varchar', 'nchar', 'char', 'varbinary', 'binary'):
            return '%s(%s)' % (n, 'max' if self.size < 0 else self.size)
        if n in ('decimal', 'numeric'):
            return '%s(%d,%d)' % (n, self.prec, self.scale)
        return n


def mk_type(name, args=()):
    n = name.lower()
    a = [str(x).lower() for x in args]
    if n == 'sysname':
        return T('nvarchar', 128)
    if n in ('ntext', 'text', 'image', 'xml'):
        return T({'image': 'varbinary'}.get(n, 'nvarchar'), -1)
    if n in CHARS or n in BINS:
        return T(n, -1 if a[:1] == ['max'] else int(a[0]) if a else 30)
    if n in ('decimal', 'numeric'):
        return T(n, 0, int(a[0]) if a else 18, int(a[1]) if len(a) > 1 else 0)
    if n in ('money', 'smallmoney'):
        return T('decimal', 0, 19, 4)
    if n in INTS or n in FLTS or n in DATES or n in ('bit', 'uniqueidentifier'):
        return T(n)
    raise SqlError("Column, parameter, or variable: cannot find data type %s." % name, 2715)


def parse_type_str(s):
    m = re.match(r'\s*\[?(\w+)\]?\s*(?:\(([^)]*)\))?', s)
    return mk_type(m.group(1), [x.strip() for x in m.group(2).split(',')] if m.group(2) else ())


def affinity(t):
    n = t.name
    if n in INTS or n == 'bit':
        return 'INTEGER'
    if n in DECS or n in FLTS:
        return 'REAL'
    if n in CHARS or n == 'uniqueidentifier':
        return 'TEXT COLLATE TSQL'
    return 'BLOB' if n in BINS else 'TEXT'


# ---------------------------------------------------------------- values
DT_FORMATS = ['%m/%d/%Y %I:%M:%S %p', '%m/%d/%Y %I:%M %p', '%m/%d/%Y %H:%M:%S', '%m/%d/%Y %H:%M',
              '%m/%d/%Y', '%Y-%m-%d %H:%M:%S.%f', '%Y-%m-%d %H:%M:%S', '%Y-%m-%d %H:%M', '%Y-%m-%d',
              '%Y-%m-%dT%H:%M:%S.%f', '%Y-%m-%dT%H:%M:%S', '%Y%m%d', '%Y/%m/%d', '%m-%d-%Y',
              '%b %d %Y %I:%M%p', '%d %b %Y', '%Y%m%d %H:%M:%S']


def parse_dt(v):
    if isinstance(v, dt.datetime):
        return v
    if isinstance(v, dt.date):
        return dt.datetime(v.year, v.month, v.day)
    if isinstance(v, (int, float)):
        return dt.datetime(1900, 1, 1) + dt.timedelta(days=v)
    s = ' '.join(str(v).split())
    if s == '':
        return dt.datetime(1900, 1, 1)
    for f in DT_FORMATS:
        try:
            return dt.datetime.strptime(s, f)
        except ValueError:
            pass
    raise SqlError('Conversion failed when converting date and/or time from character string.', 241)


def dt_text(d, name='datetime'):
    if name == 'smalldatetime':
        d = (d + dt.timedelta(seconds=30)).replace(second=0, microsecond=0)
    if name == 'date':
        return d.strftime('%Y-%m-%d')
    return d.strftime('%Y-%m-%d %H:%M:%S.') + '%03d' % (d.microsecond // 1000)


def dec_of(v):
    if isinstance(v, str):
        s = v.strip().replace(',', '')
        if s == '':
            return decimal.Decimal(0)
        try:
            return decimal.Decimal(s)
        except decimal.InvalidOperation:
            raise SqlError("Error converting data type nvarchar to numeric.", 8114)
    if isinstance(v, float):
        return decimal.Decimal(repr(v))
    return decimal.Decimal(int(v) if isinstance(v, bool) else v)


def to_store(v, t):
    """A value (SQL Server's implicit conversion) as it is stored for a column of type t."""
    if v is None or t is None:
        return v
    n = t.name
    if isinstance(v, decimal.Decimal):
        v = float(v) if n not in CHARS else str(v)
    if n == 'bit':
        if isinstance(v, str):
            s = v.strip().lower()
            if s in ('true', 'false', ''):
                return int(s == 'true')
            try:
                return int(float(s) != 0)
            except ValueError:
                raise SqlError("Conversion failed when converting the nvarchar value '%s' to data type bit." % v, 245)
        return int(bool(v))
    if n in INTS:
        if isinstance(v, str):
            s = v.strip()
            if s.lower() in ('true', 'false'):
                return int(s.lower() == 'true')
            try:
                return int(dec_of(s))
            except SqlError:
                raise SqlError("Conversion failed when converting the nvarchar value '%s' to data type %s." % (v, n), 245)
        if isinstance(v, (dt.datetime, dt.date)):
            return (parse_dt(v) - dt.datetime(1900, 1, 1)).days
        return int(v)
    if n in DECS:
        d = dec_of(v) if not isinstance(v, (dt.datetime, bytes)) else decimal.Decimal(0)
        return float(round(d, t.scale))
    if n in FLTS:
        return float(dec_of(v))
    if n in DATES:
        return dt_text(parse_dt(v), n)
    if n in CHARS or n == 'uniqueidentifier':
        if isinstance(v, bool):
            return '1' if v else '0'
        if isinstance(v, float):
            return repr(v)[:-2] if repr(v).endswith('.0') else repr(v)
        if isinstance(v, bytes):
            return v.decode('utf-16-le', 'replace')
        if isinstance(v, dt.datetime):
            return v.strftime('%b %d %Y %I:%M%p').replace(' 0', '  ')
        return str(v)
    if n in BINS:
        return v if isinstance(v, bytes) else str(v).encode('utf-16-le')
    return v


def from_store(v, t):
    """A stored value as the Python value sent for a result column of type t."""
    if v is None:
        return None
    n = t.name
    if n == 'bit':
        return bool(to_store(v, t))
    if n in INTS:
        return int(v) if isinstance(v, (int, float)) else to_store(v, t)
    if n in DECS:
        q = decimal.Decimal(1).scaleb(-t.scale)
        return dec_of(v if not isinstance(v, str) else v or 0).quantize(q, decimal.ROUND_HALF_UP)
    if n in FLTS:
        return float(v)
    if n in DATES:
        return parse_dt(v)
    if n in BINS:
        return v if isinstance(v, bytes) else str(v).encode()
    v = to_store(v, T('nvarchar', -1))
    return v.ljust(t.size) if n in ('nchar', 'char') else v


# ---------------------------------------------------------------- tokens
TOKRE = re.compile(r"""(?P<ws>\s+|--[^\n]*|/\*.*?\*/)|(?P<s>[Nn]?'(?:[^']|'')*')
 |(?P<q>\[(?:[^\]]|\]\])*\]|"(?:[^"]|"")*")|(?P<n>(?:\d+\.?\d*|\.\d+)(?:[eE][-+]?\d+)?)
 |(?P<v>@@?[A-Za-z_][\w@$#]*)|(?P<w>[A-Za-z_#][\w$#]*)|(?P<o><>|!=|<=|>=|\|\||[-+*/%=<>(),.;&|^~!])""",
                   re.X | re.S)


class Tok:
    __slots__ = ('k', 'v')

    def __init__(self, k, v):
        self.k, self.v = k, v

    def __repr__(self):
        return '%s:%s' % (self.k, self.v)

    @property
    def u(self):
        return self.v.upper() if self.k == 'w' else None


def tokenize(sql):
    out, pos = [], 0
    while pos < len(sql):
        m = TOKRE.match(sql, pos)
        if not m:
            raise SqlError("Incorrect syntax near '%s'." % sql[pos:pos + 10], 102, 15)
        pos = m.end()
        k = m.lastgroup
        t = m.group(k)
        if k == 'ws':
            continue
        if k == 's':
            t = t[t.index("'") + 1:-1].replace("''", "'")
        elif k == 'q':
            t = t[1:-1].replace(']]', ']') if t[0] == '[' else t[1:-1].replace('""', '"')
        elif k == 'v':
            t = t.lower()
        out.append(Tok(k, t))
    return out


def kw(tok, *words):
    return tok is not None and tok.k == 'w' and tok.v.upper() in words


def at(toks, i):
    return toks[i] if 0 <= i < len(toks) else None


def match_paren(toks, i):
    d = 0
    for j in range(i, len(toks)):
        if toks[j].v == '(' and toks[j].k == 'o':
            d += 1
        elif toks[j].v == ')' and toks[j].k == 'o':
            d -= 1
            if d == 0:
                return j
    raise SqlError("Incorrect syntax near '('.", 102, 15)


def split_top(toks, sep=','):
    parts, cur, d = [], [], 0
    for t in toks:
        if t.k == 'o' and t.v == '(':
            d += 1
        elif t.k == 'o' and t.v == ')':
            d -= 1
        if d == 0 and t.k == 'o' and t.v == sep:
            parts.append(cur)
            cur = []
        else:
            cur.append(t)
    parts.append(cur)
    return parts


def find_top(toks, pred, start=0):
    d = 0
    for j in range(start, len(toks)):
        t = toks[j]
        if t.k == 'o' and t.v == '(':
            d += 1
        elif t.k == 'o' and t.v == ')':
            d -= 1
        elif d == 0 and pred(t):
            return j
    return -1


KEYWORDS = set('''SELECT FROM WHERE AND OR NOT NULL IS IN LIKE BETWEEN AS ON JOIN INNER LEFT RIGHT OUTER
CROSS FULL GROUP BY ORDER ASC DESC HAVING DISTINCT UNION ALL EXISTS CASE WHEN THEN ELSE END INTO VALUES
SET UPDATE DELETE INSERT LIMIT ESCAPE OLD NEW ANY SOME EXCEPT INTERSECT DEFAULT'''.split())
STMT_HEADS = set('''SELECT INSERT UPDATE DELETE CREATE ALTER DROP DECLARE SET EXEC EXECUTE IF BEGIN COMMIT
ROLLBACK GRANT USE KILL PRINT TRUNCATE WITH RETURN REVOKE DENY'''.split())
FUNC_MAP = {'ISNULL': 'IFNULL', 'SUBSTRING': 'substr', 'LEFT': '__left', 'RIGHT': '__right',
            'CURRENT_TIMESTAMP': 'GETDATE', 'SYSDATETIME': 'GETDATE', 'GETUTCDATE': 'GETDATE'}


def split_batch(toks):
    """Splits a batch into statements the way SQL Server reads one (no ';' needed)."""
    stmts, cur, d, head, seen, in_if = [], [], 0, None, set(), False
    for t in toks:
        if t.k == 'o' and t.v == '(':
            d += 1
        elif t.k == 'o' and t.v == ')':
            d -= 1
        if d == 0 and t.k == 'o' and t.v == ';' and head not in ('CREATE_BODY', 'GRANT'):
            if cur:
                stmts.append(cur)
            cur, head, seen, in_if = [], None, set(), False
            continue
        u = t.u
        if d == 0 and u in STMT_HEADS and cur and head not in ('CREATE_BODY', 'GRANT'):
            prev = cur[-1]
            if in_if:                        # IF <condition> <statement>: the statement's head
                in_if, head, seen = False, u, set()
                cur.append(t)
                continue
            if (u == 'SELECT' and (kw(prev, 'UNION', 'ALL', 'EXCEPT', 'INTERSECT')
                                   or (head == 'INSERT' and not seen & {'VALUES', 'SELECT'}))) \
                    or (u == 'SET' and head == 'UPDATE' and 'SET' not in seen) or u == 'WITH' \
                    or (u in ('UPDATE', 'DELETE') and kw(prev, 'ON')) \
                    or (head == 'ALTER' and u in ('DROP', 'ALTER') and not seen & {'ADD', 'DROP', 'ALTER', 'CHECK'}):
                seen.add(u)
                cur.append(t)
                continue
            stmts.append(cur)
            cur, head, seen = [], None, set()
        if not cur:
            head, in_if = u, u == 'IF'
        elif d == 0 and u is not None:
            if head == 'CREATE' and u in ('TRIGGER', 'VIEW', 'PROCEDURE', 'PROC', 'FUNCTION'):
                head = 'CREATE_BODY'
            if u != 'TABLE':
                seen.add(u)
        cur.append(t)
    if cur:
        stmts.append(cur)
    return stmts


# ---------------------------------------------------------------- catalog
class Col:
    def __init__(self, name, t, null=True, ident=False, dflt=None, dfname=None):
        self.name, self.t, self.null, self.ident, self.dflt, self.dfname = name, t, null, ident, dflt, dfname


class TDef:
    def __init__(self, name, cols=None, cons=None):
        self.name, self.cols, self.cons = name, cols or [], cons or []

    def col(self, name):
        for c in self.cols:
            if c.name.lower() == name.lower():
                return c
        return None

    def dump(self):
        return json.dumps({'cols': [[c.name, str(c.t), c.null, c.ident, c.dflt, c.dfname] for c in self.cols],
                           'cons': self.cons})

    @staticmethod
    def load(name, s):
        j = json.loads(s)
        return TDef(name, [Col(a, parse_type_str(b), c, d, e, f) for a, b, c, d, e, f in j['cols']], j['cons'])


def qi(name):
    return '"%s"' % name.replace('"', '""')


def sql_lit(v):
    if v is None:
        return 'NULL'
    if isinstance(v, (int, float)):
        return repr(v)
    if isinstance(v, bytes):
        return "X'%s'" % v.hex()
    return "'%s'" % str(v).replace("'", "''")


def default_value(text, t):
    """The value of a DEFAULT such as ((0)), ('0'), (N'None'), ''."""
    ts = tokenize(text)
    while ts and ts[0].v == '(' and ts[-1].v == ')':
        ts = ts[1:-1]
    if len(ts) == 1 and ts[0].k == 's':
        return to_store(ts[0].v, t)
    if len(ts) in (1, 2) and ts[-1].k == 'n':
        return to_store(('-' if len(ts) == 2 else '') + ts[-1].v, t)
    if len(ts) == 1 and kw(ts[0], 'NULL'):
        return None
    if len(ts) == 3 and kw(ts[0], 'GETDATE'):
        return 'CURRENT'
    raise SqlError('Only constant defaults are supported by the stand-in.', 102, 15)


CATALOG_SQL = '''
CREATE TABLE IF NOT EXISTS __tdef(name TEXT PRIMARY KEY COLLATE TSQL, kind TEXT, parent TEXT COLLATE TSQL, body TEXT);
CREATE TABLE IF NOT EXISTS __objs(id INTEGER PRIMARY KEY, name TEXT COLLATE TSQL, type TEXT, parent_id INT,
  ref_id INT, col TEXT COLLATE TSQL, upd TEXT, del TEXT, definition TEXT);
CREATE TABLE IF NOT EXISTS __cols(tbl_id INT, tbl TEXT COLLATE TSQL, name TEXT COLLATE TSQL, ord INT, data_type TEXT,
  char_len INT, prec INT, scale INT, nullable INT, ident INT, dflt TEXT, df_id INT, max_length INT);
CREATE VIEW IF NOT EXISTS "INFORMATION_SCHEMA.COLUMNS" AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA,
  tbl AS TABLE_NAME, name AS COLUMN_NAME, ord AS ORDINAL_POSITION, dflt AS COLUMN_DEFAULT,
  CASE nullable WHEN 1 THEN 'YES' ELSE 'NO' END AS IS_NULLABLE, data_type AS DATA_TYPE,
  char_len AS CHARACTER_MAXIMUM_LENGTH, CASE WHEN char_len < 0 THEN -1 ELSE char_len * 2 END AS CHARACTER_OCTET_LENGTH,
  prec AS NUMERIC_PRECISION, CASE WHEN prec IS NULL THEN NULL ELSE 10 END AS NUMERIC_PRECISION_RADIX,
  scale AS NUMERIC_SCALE, CASE data_type WHEN 'datetime' THEN 3 WHEN 'smalldatetime' THEN 0 END AS DATETIME_PRECISION,
  CASE WHEN char_len IS NOT NULL THEN 'UNICODE' END AS CHARACTER_SET_NAME,
  CASE WHEN char_len IS NOT NULL THEN 'SQL_Latin1_General_CP1_CI_AS' END AS COLLATION_NAME FROM __cols;
CREATE VIEW IF NOT EXISTS "INFORMATION_SCHEMA.TABLES" AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA,
  name AS TABLE_NAME, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM __objs WHERE type IN ('U','V');
CREATE VIEW IF NOT EXISTS "INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS" AS SELECT db_name() AS CONSTRAINT_CATALOG,
  'dbo' AS CONSTRAINT_SCHEMA, f.name AS CONSTRAINT_NAME, db_name() AS UNIQUE_CONSTRAINT_CATALOG,
  'dbo' AS UNIQUE_CONSTRAINT_SCHEMA, f.col AS UNIQUE_CONSTRAINT_NAME, 'SIMPLE' AS MATCH_OPTION,
  f.upd AS UPDATE_RULE, f.del AS DELETE_RULE FROM __objs f WHERE f.type = 'F';
CREATE VIEW IF NOT EXISTS "sys.objects" AS SELECT name, id AS object_id, 1 AS schema_id, type,
  CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' WHEN 'TR' THEN 'SQL_TRIGGER'
  WHEN 'PK' THEN 'PRIMARY_KEY_CONSTRAINT' WHEN 'UQ' THEN 'UNIQUE_CONSTRAINT' WHEN 'F' THEN 'FOREIGN_KEY_CONSTRAINT'
  ELSE 'DEFAULT_CONSTRAINT' END AS type_desc, IFNULL(parent_id, 0) AS parent_object_id, 0 AS is_ms_shipped FROM __objs;
CREATE VIEW IF NOT EXISTS "sys.tables" AS SELECT * FROM "sys.objects" WHERE type = 'U';
CREATE VIEW IF NOT EXISTS "sys.views" AS SELECT * FROM "sys.objects" WHERE type = 'V';
CREATE VIEW IF NOT EXISTS "sys.triggers" AS SELECT name, object_id, 1 AS parent_class, parent_object_id AS parent_id,
  type, type_desc, 0 AS is_disabled, 0 AS is_instead_of_trigger FROM "sys.objects" WHERE type = 'TR';
CREATE VIEW IF NOT EXISTS "sys.key_constraints" AS SELECT * FROM "sys.objects" WHERE type IN ('PK','UQ');
CREATE VIEW IF NOT EXISTS "sys.foreign_keys" AS SELECT name, id AS object_id, 1 AS schema_id, type,
  parent_id AS parent_object_id, ref_id AS referenced_object_id, 0 AS is_disabled,
  CASE del WHEN 'CASCADE' THEN 1 ELSE 0 END AS delete_referential_action,
  CASE upd WHEN 'CASCADE' THEN 1 ELSE 0 END AS update_referential_action FROM __objs WHERE type = 'F';
CREATE VIEW IF NOT EXISTS "sys.columns" AS SELECT tbl_id AS object_id, name, ord AS column_id, max_length,
  IFNULL(prec, 0) AS precision, IFNULL(scale, 0) AS scale, nullable AS is_nullable, ident AS is_identity,
  IFNULL(df_id, 0) AS default_object_id FROM __cols;
'''


CATALOG_TYPES = {}
for _spec in '''nvarchar(128): TABLE_CATALOG TABLE_SCHEMA TABLE_NAME COLUMN_NAME DATA_TYPE CHARACTER_SET_NAME COLLATION_NAME
 CONSTRAINT_CATALOG CONSTRAINT_SCHEMA CONSTRAINT_NAME UNIQUE_CONSTRAINT_CATALOG UNIQUE_CONSTRAINT_SCHEMA
 UNIQUE_CONSTRAINT_NAME name|nvarchar(4000): COLUMN_DEFAULT|varchar(11): IS_NULLABLE TABLE_TYPE CONSTRAINT_TYPE
 MATCH_OPTION UPDATE_RULE DELETE_RULE|int: ORDINAL_POSITION CHARACTER_MAXIMUM_LENGTH CHARACTER_OCTET_LENGTH
 NUMERIC_SCALE object_id parent_object_id schema_id parent_id referenced_object_id column_id default_object_id
 parent_column_id|tinyint: NUMERIC_PRECISION parent_class delete_referential_action update_referential_action
 precision scale|smallint: NUMERIC_PRECISION_RADIX DATETIME_PRECISION max_length|char(2): type|nvarchar(60):
 type_desc|bit: is_ms_shipped is_disabled is_instead_of_trigger is_nullable is_identity|nvarchar(max): definition
 '''.split('|'):
    _t, _names = _spec.split(':')
    CATALOG_TYPES.update((n, parse_type_str(_t)) for n in _names.split())


class Database:
    """One SQLite file (or master in memory), with the record of declared T-SQL types."""

    def __init__(self, name, path):
        self.name, self.path = name, path
        self.defs, self.views, self.trigs, self.ids, self.names = {}, {}, {}, {}, {}

    def load(self, con):
        self.defs, self.views, self.trigs = {}, {}, {}
        for name, kind, parent, body in con.execute('SELECT name, kind, parent, body FROM __tdef'):
            if kind == 'U':
                self.defs[name.lower()] = TDef.load(name, body)
            elif kind == 'V':
                self.views[name.lower()] = (name, body)
            else:
                self.trigs[name.lower()] = (name, parent, body)
        self.ids = {}
        self.names = {}
        for i, name, typ in con.execute('SELECT id, name, type FROM __objs'):
            self.ids.setdefault(name.lower(), []).append((i, typ))
            self.names[i] = name

    def table(self, name):
        return self.defs.get(name.lower()) if name else None

    def save(self, con):
        """Writes the record back and rebuilds the rows the catalog views read."""
        con.execute('DELETE FROM __tdef')
        con.executemany('INSERT INTO __tdef VALUES (?,?,?,?)',
                        [(d.name, 'U', None, d.dump()) for d in self.defs.values()] +
                        [(n, 'V', None, b) for n, b in self.views.values()] +
                        [(n, 'TR', p, b) for n, p, b in self.trigs.values()])
        con.execute('DELETE FROM __objs')
        con.execute('DELETE FROM __cols')
        tid = {}
        for d in sorted(self.defs.values(), key=lambda d: d.name.lower()):
            tid[d.name.lower()] = con.execute("INSERT INTO __objs(name, type) VALUES (?, 'U')", (d.name,)).lastrowid
        for n, b in sorted(self.views.values()):
            tid[n.lower()] = con.execute("INSERT INTO __objs(name, type) VALUES (?, 'V')", (n,)).lastrowid
        for n, p, b in sorted(self.trigs.values()):
            con.execute("INSERT INTO __objs(name, type, parent_id) VALUES (?, 'TR', ?)", (n, tid.get(p.lower())))
        for d in self.defs.values():
            me = tid[d.name.lower()]
            for c in d.cons:
                con.execute('INSERT INTO __objs(name, type, parent_id, ref_id, col, upd, del) VALUES (?,?,?,?,?,?,?)',
                            (c['name'], c['kind'], me, tid.get((c.get('ref') or '').lower()), c.get('refname'),
                             c.get('upd', 'NO ACTION'), c.get('del', 'NO ACTION')))
            for i, c in enumerate(d.cols, 1):
                df = None
                if c.dfname:
                    df = con.execute("INSERT INTO __objs(name, type, parent_id, definition) VALUES (?, 'D', ?, ?)",
                                     (c.dfname, me, c.dflt)).lastrowid
                t = c.t
                char = t.size if (t.name in CHARS or t.name in BINS) else None
                prec = {'int': 10, 'bigint': 19, 'smallint': 5, 'tinyint': 3, 'float': 53, 'real': 24}.get(
                    t.name, t.prec if t.name in DECS else None)
                scale = t.scale if t.name in DECS else 0 if t.name in INTS else None
                ml = ({'int': 4, 'bigint': 8, 'smallint': 2, 'tinyint': 1, 'bit': 1, 'float': 8, 'real': 4,
                       'datetime': 8, 'smalldatetime': 4, 'date': 3}.get(t.name) or
                      (-1 if (char or 0) < 0 else (char or 0) * (2 if t.name.startswith('n') else 1)) or 17)
                con.execute('INSERT INTO __cols VALUES (?,?,?,?,?,?,?,?,?,?,?,?,?)',
                            (me, d.name, c.name, i, t.name, char, prec, scale, int(c.null), int(c.ident),
                             c.dflt, df, ml))
        self.load(con)

    def object_id(self, name, typ=None):
        if name is None:
            return None
        n = re.sub(r'[\[\]]', '', str(name)).split('.')[-1].lower()
        for i, ty in self.ids.get(n, []):
            if typ is None or ty.strip().upper() == str(typ).strip().upper():
                return i
        return None

    def table_ddl(self, d, name=None):
        parts = []
        pk = [c for c in d.cons if c['kind'] == 'PK']
        inline = None
        for c in d.cols:
            s = '%s %s' % (qi(c.name), affinity(c.t))
            if c.ident and pk and [x.lower() for x in pk[0]['cols']] == [c.name.lower()]:
                s = '%s INTEGER PRIMARY KEY AUTOINCREMENT' % qi(c.name)
                inline = pk[0]
            if not c.null:
                s += ' NOT NULL'
            if c.dflt is not None:
                v = default_value(c.dflt, c.t)
                s += ' DEFAULT ' + ('(GETDATE())' if v == 'CURRENT' else sql_lit(v))
            parts.append(s)
        for c in d.cons:
            cols = ', '.join(qi(x) for x in c['cols'])
            if c is inline or c['kind'] not in ('PK', 'UQ', 'F'):
                continue
            if c['kind'] == 'F':
                parts.append('CONSTRAINT %s FOREIGN KEY (%s) REFERENCES %s (%s) ON UPDATE %s ON DELETE %s' % (
                    qi(c['name']), cols, qi(c['ref']), ', '.join(qi(x) for x in c['refcols']),
                    c.get('upd', 'NO ACTION'), c.get('del', 'NO ACTION')))
            else:
                parts.append('CONSTRAINT %s %s (%s)' % (qi(c['name']), 'PRIMARY KEY' if c['kind'] == 'PK'
                                                        else 'UNIQUE', cols))
        return 'CREATE TABLE %s (%s)' % (qi(name or d.name), ', '.join(parts))


# ---------------------------------------------------------------- SQLite functions
def _like_re(p, esc=None):
    out, i = ['(?s)'], 0
    while i < len(p):
        ch = p[i]
        if esc and ch == esc and i + 1 < len(p):
            out.append(re.escape(p[i + 1]))
            i += 2
            continue
        if ch == '%':
            out.append('.*')
        elif ch == '_':
            out.append('.')
        elif ch == '[':
            j = p.find(']', i + 2)
            if j < 0:
                out.append(re.escape(ch))
            else:
                body = p[i + 1:j]
                neg = body.startswith('^')
                body = body[1:] if neg else body
                out.append('[' + ('^' if neg else '') + ''.join('\\' + c if c in '\\]^' else c for c in body) + ']')
                i = j
        else:
            out.append(re.escape(ch))
        i += 1
    return re.compile(''.join(out), re.I)


_LIKE_CACHE = {}


def f_like(pat, val, esc=None):
    if pat is None or val is None:
        return None
    key = (str(pat), esc)
    r = _LIKE_CACHE.get(key)
    if r is None:
        r = _LIKE_CACHE[key] = _like_re(str(pat), esc)
    s = to_store(val, T('nvarchar', -1))
    return int(bool(r.fullmatch(s) or r.fullmatch(s.rstrip(' '))))


def _tkey(s):
    return s.rstrip(' ').casefold()


def f_collate(a, b):
    a, b = _tkey(a), _tkey(b)
    return (a > b) - (a < b)


DPARTS = {'yy': 'year', 'yyyy': 'year', 'year': 'year', 'qq': 'quarter', 'quarter': 'quarter', 'mm': 'month',
          'm': 'month', 'month': 'month', 'dy': 'day', 'y': 'day', 'dayofyear': 'day', 'dd': 'day', 'd': 'day',
          'day': 'day', 'wk': 'week', 'ww': 'week', 'week': 'week', 'hh': 'hour', 'hour': 'hour', 'mi': 'minute',
          'n': 'minute', 'minute': 'minute', 'ss': 'second', 's': 'second', 'second': 'second',
          'ms': 'millisecond', 'millisecond': 'millisecond'}


def f_datediff(part, a, b):
    if a is None or b is None:
        return None
    p, a, b = DPARTS[part.lower()], parse_dt(a), parse_dt(b)
    if p == 'year':
        return b.year - a.year
    if p == 'quarter':
        return (b.year - a.year) * 4 + (b.month - 1) // 3 - (a.month - 1) // 3
    if p == 'month':
        return (b.year - a.year) * 12 + b.month - a.month
    if p == 'day':
        return (b.date() - a.date()).days
    if p == 'week':
        return ((b.date() - a.date()).days + (a.weekday() + 1) % 7) // 7
    secs = {'hour': 3600, 'minute': 60, 'second': 1, 'millisecond': 0.001}[p]
    fl = {'hour': '%Y%m%d%H', 'minute': '%Y%m%d%H%M', 'second': '%Y%m%d%H%M%S'}.get(p)
    if fl:
        a, b = dt.datetime.strptime(a.strftime(fl), fl), dt.datetime.strptime(b.strftime(fl), fl)
    return int((b - a).total_seconds() / secs)


def f_dateadd(part, n, d):
    if n is None or d is None:
        return None
    p, d, n = DPARTS[part.lower()], parse_dt(d), int(float(n))
    if p in ('year', 'quarter', 'month'):
        m = d.month - 1 + n * {'year': 12, 'quarter': 3, 'month': 1}[p]
        y, m = d.year + m // 12, m % 12 + 1
        import calendar
        d = d.replace(year=y, month=m, day=min(d.day, calendar.monthrange(y, m)[1]))
    else:
        d = d + dt.timedelta(seconds=n * {'day': 86400, 'week': 604800, 'hour': 3600,
                                           'minute': 60, 'second': 1, 'millisecond': 0.001}[p])
    return dt_text(d)


def f_convert(typ, v, style=None):
    t = parse_type_str(typ)
    if v is None:
        return None
    if t.name in CHARS and style is not None and isinstance(v, str) and re.match(r'\d{4}-\d\d-\d\d', v):
        d = parse_dt(v)
        f = {1: '%m/%d/%y', 101: '%m/%d/%Y', 3: '%d/%m/%y', 103: '%d/%m/%Y', 111: '%Y/%m/%d', 112: '%Y%m%d',
             108: '%H:%M:%S', 120: '%Y-%m-%d %H:%M:%S', 23: '%Y-%m-%d', 10: '%m-%d-%y', 110: '%m-%d-%Y'}.get(int(style))
        s = d.strftime(f) if f else dt_text(d)
        if int(style) == 121:
            s = dt_text(d)
    elif t.name in CHARS and isinstance(v, str) and re.match(r'\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d{3}$', v):
        s = parse_dt(v).strftime('%b %d %Y %I:%M%p')
        s = s[:4] + (s[4:6].replace('0', ' ', 1) if s[4] == '0' else s[4:6]) + s[6:12] + (
            s[12:].replace('0', ' ', 1) if s[12] == '0' else s[12:])
    elif t.name in INTS and isinstance(v, float):
        return int(v)
    else:
        s = to_store(v, t)
        if t.name == 'bit':
            return s
    if t.name in CHARS and isinstance(s, str) and t.size > 0:
        s = s[:t.size]
    return s


def register(con, db):
    con.create_collation('TSQL', f_collate)
    con.create_function('like', 2, f_like, deterministic=True)
    con.create_function('like', 3, f_like, deterministic=True)
    con.create_function('GETDATE', 0, lambda: dt_text(dt.datetime.now()))
    con.create_function('DATEDIFF', 3, f_datediff)
    con.create_function('DATEADD', 3, f_dateadd)
    con.create_function('CONVERT', 2, f_convert)
    con.create_function('CONVERT', 3, f_convert)
    con.create_function('__cv', 2, lambda v, t: to_store(v, parse_type_str(t)))
    con.create_function('LEN', 1, lambda s: None if s is None else len(to_store(s, T('nvarchar', -1)).rstrip(' ')))
    con.create_function('__left', 2, lambda s, n: None if s is None else to_store(s, T('nvarchar', -1))[:int(n)])
    con.create_function('__right', 2, lambda s, n: None if s is None else (
        to_store(s, T('nvarchar', -1))[-int(n):] if int(n) > 0 else ''))
    con.create_function('CHARINDEX', 2, lambda a, b: None if a is None or b is None else
                        str(b).lower().find(str(a).lower()) + 1)
    con.create_function('OBJECT_ID', 1, lambda n: db.object_id(n))
    con.create_function('OBJECT_ID', 2, lambda n, t: db.object_id(n, t))
    con.create_function('OBJECT_NAME', 1, lambda i: db.names.get(i))
    con.create_function('db_name', 0, lambda: db.name)
    con.create_function('DB_NAME', 0, lambda: db.name)

    def col_length(tb, cn):
        d = db.table(re.sub(r'[\[\]]', '', str(tb)).split('.')[-1])
        c = d and d.col(str(cn))
        if not c:
            return None
        t = c.t
        if t.name in CHARS or t.name in BINS:
            return -1 if t.size < 0 else t.size * (2 if t.name.startswith('n') else 1)
        return {'int': 4, 'bigint': 8, 'smallint': 2, 'tinyint': 1, 'bit': 1, 'float': 8, 'datetime': 8,
                'smalldatetime': 4}.get(t.name, 9)
    con.create_function('COL_LENGTH', 2, col_length)


# ---------------------------------------------------------------- translation
class Ctx:
    """What a statement's translation needs: the database record, parameter and variable types."""

    def __init__(self, db, ptypes, subst=None):
        self.db, self.ptypes, self.subst = db, ptypes, subst or {}
        self.aliases = {}

    def coltype(self, parts):
        """Declared type of a column reference ([alias.]col), or None."""
        if len(parts) >= 2:
            d = self.db.table(self.aliases.get(parts[-2].lower(), parts[-2]))
            c = d and d.col(parts[-1])
            return c.t if c else None
        for tn in self.aliases.values():
            d = self.db.table(tn)
            c = d and d.col(parts[-1])
            if c:
                return c.t
        return None


def preprocess(toks):
    """Drops schema prefixes, table hints and COLLATE; names the catalog pseudo-tables."""
    out, i = [], 0
    while i < len(toks):
        t = toks[i]
        nx, nx2 = at(toks, i + 1), at(toks, i + 2)
        if t.k in 'qw' and t.v.lower() in ('dbo', 'master') and nx is not None and nx.v == '.' and nx.k == 'o':
            i += 2
            while at(toks, i) is not None and toks[i].v == '.':
                i += 1
            continue
        if t.k in 'qw' and t.v.upper() in ('INFORMATION_SCHEMA', 'SYS') and nx is not None and nx.v == '.' \
                and nx2 is not None and nx2.k in 'qw':
            out.append(Tok('q', '%s.%s' % ('INFORMATION_SCHEMA' if t.v.upper() != 'SYS' else 'sys',
                                           nx2.v.upper() if t.v.upper() != 'SYS' else nx2.v.lower())))
            i += 3
            continue
        if kw(t, 'WITH') and nx is not None and nx.v == '(' and out and out[-1].k in 'qw' \
                and not kw(out[-1], 'AS'):
            j = match_paren(toks, i + 1)
            if all(x.k == 'w' or x.v == ',' for x in toks[i + 2:j]):
                i = j + 1
                continue
        if kw(t, 'COLLATE') and nx is not None:
            i += 2
            continue
        out.append(t)
        i += 1
    return out


def table_refs(toks, db):
    """alias -> table name for every table the statement names after FROM/JOIN/UPDATE/INTO."""
    al, i = {}, 0
    while i < len(toks):
        t = toks[i]
        if kw(t, 'FROM', 'JOIN', 'UPDATE', 'INTO') or (t.v == ',' and t.k == 'o' and i and al.get('\0from')):
            j = i + 1
            name = at(toks, j)
            if name is not None and name.k in 'qw' and not kw(name, 'SELECT'):
                al[name.v.lower()] = name.v
                j += 1
                if kw(at(toks, j), 'AS'):
                    j += 1
                a = at(toks, j)
                if a is not None and (a.k == 'q' or (a.k == 'w' and a.v.upper() not in KEYWORDS
                                                     and a.v.upper() not in ('SET', 'WITH', 'OUTER'))):
                    al[a.v.lower()] = name.v
                al['\0from'] = kw(t, 'FROM', 'JOIN') or (t.v == ',' and al.get('\0from'))
            i = j
            continue
        if kw(t, 'WHERE', 'GROUP', 'ORDER', 'ON', 'SET', 'HAVING', 'UNION') or t.v == '(':
            al['\0from'] = False
        i += 1
    al.pop('\0from', None)
    return al


STRING_FUNCS = {'RTRIM', 'LTRIM', 'UPPER', 'LOWER', 'SUBSTRING', 'REPLACE', 'LEFT', 'RIGHT', 'REPLICATE',
                'SPACE', 'CHAR', 'NCHAR', 'STR', 'OBJECT_NAME', 'DB_NAME', 'QUOTENAME'}


def colref_at(toks, i):
    """(end, [parts]) of a column reference starting at i, or None."""
    parts, j = [], i
    while True:
        t = at(toks, j)
        if t is None or not (t.k == 'q' or (t.k == 'w' and t.v.upper() not in KEYWORDS)):
            return None
        parts.append(t.v)
        if at(toks, j + 1) is not None and toks[j + 1].v == '.' and toks[j + 1].k == 'o':
            j += 2
            continue
        if at(toks, j + 1) is not None and toks[j + 1].v == '(':
            return None
        return j, parts


def expr_type(toks, ctx):
    """The SQL Server type of an expression, from declared types; None when unknown."""
    while len(toks) >= 2 and toks[0].v == '(' and match_paren(toks, 0) == len(toks) - 1:
        toks = toks[1:-1]
    if not toks:
        return None
    if kw(toks[0], 'CASE'):
        j = find_top(toks, lambda t: kw(t, 'THEN'))
        k = find_top(toks, lambda t: kw(t, 'WHEN', 'ELSE', 'END'), j + 1)
        return expr_type(toks[j + 1:k], ctx) if j > 0 and k > j else None
    ops, d = [], 0
    for j, t in enumerate(toks):
        if t.k == 'o' and t.v == '(':
            d += 1
        elif t.k == 'o' and t.v == ')':
            d -= 1
        elif d == 0 and j > 0 and t.k == 'o' and t.v in ('+', '-', '*', '/', '%', '||') \
                and (toks[j - 1].k != 'o' or toks[j - 1].v == ')'):
            ops.append(j)
    if ops:
        pieces, last = [], 0
        for j in ops:
            pieces.append(toks[last:j])
            last = j + 1
        pieces.append(toks[last:])
        types = [expr_type(p, ctx) for p in pieces if p]
        if any(toks[j].v in ('+', '||') for j in ops) and any(x is not None and x.name in CHARS for x in types):
            return T('nvarchar', 4000)
        if any(x is not None and x.name in FLTS for x in types):
            return T('float')
        ds = [x for x in types if x is not None and x.name in DECS]
        if ds:
            return T('decimal', 0, 38, max(x.scale for x in ds))
        if types and all(x is not None and (x.name in INTS or x.name == 'bit') for x in types):
            return T('int')
        return None
    t0 = toks[0]
    if len(toks) == 1:
        if t0.k == 's':
            return T('nvarchar', max(len(t0.v), 1))
        if t0.k == 'n':
            if re.fullmatch(r'\d+', t0.v):
                return T('int') if int(t0.v) < 2 ** 31 else T('bigint')
            if 'e' in t0.v.lower():
                return T('float')
            ip, fp = (t0.v.split('.') + [''])[:2]
            return T('decimal', 0, max(len(ip) + len(fp), 1), len(fp))
        if t0.k == 'v':
            return ctx.ptypes.get(t0.v)
    if len(toks) == 2 and t0.v == '-':
        return expr_type(toks[1:], ctx)
    cr = colref_at(toks, 0)
    if cr and cr[0] == len(toks) - 1:
        return ctx.coltype(cr[1])
    if t0.k == 'w' and len(toks) > 2 and toks[1].v == '(' and match_paren(toks, 1) == len(toks) - 1:
        f, args = t0.v.upper(), split_top(toks[2:-1])
        a0 = expr_type(args[0], ctx) if args and args[0] and not (len(args[0]) == 1 and args[0][0].v == '*') else None
        if f in ('COUNT',):
            return T('int')
        if f == 'COUNT_BIG':
            return T('bigint')
        if f in ('SUM', 'AVG') and a0 is not None:
            if a0.name in DECS:
                return T('decimal', 0, 38, max(a0.scale, 6) if f == 'AVG' else a0.scale)
            return T('int') if a0.name in ('bit', 'tinyint', 'smallint') else a0
        if f in ('MAX', 'MIN', 'ABS', 'ROUND', 'FLOOR', 'CEILING'):
            return a0
        if f in ('ISNULL', 'IFNULL', 'COALESCE'):
            return a0 or (expr_type(args[1], ctx) if len(args) > 1 else None)
        if f == 'CONVERT':
            return parse_type_str(' '.join(x.v for x in args[0]).replace(' (', '(')) if args else None
        if f == 'CAST':
            j = find_top(toks[2:-1], lambda t: kw(t, 'AS'))
            return parse_type_str(' '.join(x.v for x in toks[2 + j + 1:-1])) if j >= 0 else None
        if f in ('GETDATE', 'DATEADD', 'CURRENT_TIMESTAMP', 'SYSDATETIME'):
            return T('datetime')
        if f in ('DATEDIFF', 'LEN', 'CHARINDEX', 'OBJECT_ID', 'COL_LENGTH'):
            return T('int')
        if f in STRING_FUNCS:
            return T('nvarchar', a0.size if a0 is not None and a0.name in CHARS and f in (
                'RTRIM', 'LTRIM', 'UPPER', 'LOWER') else 4000)
    return None


def is_stringy(toks, i, direction, ctx):
    """Whether the operand next to the '+' at i (left: direction -1) is a string."""
    if direction < 0:
        j = i - 1
        t = at(toks, j)
        if t is None:
            return False
        if t.v == ')' and t.k == 'o':
            d, k = 0, j
            while k >= 0:
                if toks[k].v == ')' and toks[k].k == 'o':
                    d += 1
                elif toks[k].v == '(' and toks[k].k == 'o':
                    d -= 1
                    if d == 0:
                        break
                k -= 1
            return _stringy_span(toks[k - 1:j + 1] if k > 0 and toks[k - 1].k == 'w' else toks[k:j + 1], ctx)
        k = j
        while k >= 2 and toks[k - 1].v == '.' and toks[k - 1].k == 'o':
            k -= 2
        return _stringy_span(toks[k:j + 1], ctx)
    j = i + 1
    t = at(toks, j)
    if t is None:
        return False
    if t.k == 'w' and at(toks, j + 1) is not None and toks[j + 1].v == '(':
        return _stringy_span(toks[j:match_paren(toks, j + 1) + 1], ctx)
    if t.v == '(':
        return _stringy_span(toks[j:match_paren(toks, j) + 1], ctx)
    cr = colref_at(toks, j)
    return _stringy_span(toks[j:(cr[0] if cr else j) + 1], ctx)


def _stringy_span(span, ctx):
    if len(span) == 1 and span[0].k == 's':
        return True
    if len(span) == 1 and span[0].k == 'v' and span[0].v in ctx.subst:
        return _stringy_span(ctx.subst[span[0].v], ctx)
    t = expr_type(span, ctx)
    if t is not None:
        return t.name in CHARS
    return bool(span) and span[0].k == 'w' and span[0].v.upper() in ('ISNULL', 'IFNULL', 'COALESCE') and \
        any(x.k == 's' for x in span)


def conv_operand(tok, t):
    """A literal or parameter compared with a column of type t, as that column stores it."""
    if t is None or t.name in CHARS:
        return [tok]
    if tok.k == 's':
        try:
            return [Tok('r', sql_lit(to_store(tok.v, t)))]
        except SqlError:
            return [tok]
    if tok.k == 'v':
        return [Tok('r', "__cv(@%s, '%s')" % (tok.v[1:], t))]
    return [tok]


CMP = ('=', '<>', '!=', '<', '>', '<=', '>=')


def convert_compares(toks, ctx):
    out, i = list(toks), 0
    while i < len(out):
        t = out[i]
        if t.k == 'o' and t.v in CMP:
            cr_left = None
            k = i - 1
            while k >= 2 and out[k - 1].v == '.' and out[k - 1].k == 'o':
                k -= 2
            c = colref_at(out, k) if k >= 0 else None
            if c and c[0] == i - 1 and not (k > 0 and out[k - 1].v == '.'):
                cr_left = ctx.coltype(c[1])
            r = at(out, i + 1)
            if cr_left is not None and r is not None and r.k in 'sv':
                out[i + 1:i + 2] = conv_operand(r, cr_left)
            elif r is not None and i > 0 and out[i - 1].k in 'sv':
                c2 = colref_at(out, i + 1)
                if c2:
                    ty = ctx.coltype(c2[1])
                    out[i - 1:i] = conv_operand(out[i - 1], ty)
        elif kw(t, 'IN', 'BETWEEN'):
            k = i - 1 - (1 if kw(at(out, i - 1), 'NOT') else 0)
            k0 = k
            while k >= 2 and out[k - 1].v == '.':
                k -= 2
            c = colref_at(out, k) if k >= 0 else None
            ty = ctx.coltype(c[1]) if c and c[0] == k0 else None
            if ty is not None and kw(t, 'BETWEEN'):
                for j in (i + 1, i + 3):
                    if at(out, j) is not None and out[j].k in 'sv':
                        out[j:j + 1] = conv_operand(out[j], ty)
            elif ty is not None and at(out, i + 1) is not None and out[i + 1].v == '(':
                e = match_paren(out, i + 1)
                for j in range(i + 2, e):
                    if out[j].k in 'sv' and out[j - 1].v in ('(', ','):
                        out[j:j + 1] = conv_operand(out[j], ty)
        i += 1
    return out


def rewrite(toks, ctx):
    """Token-level T-SQL -> SQLite rewrite of an expression or query (no statement structure)."""
    toks = [x for t in toks for x in (ctx.subst.get(t.v, [t]) if t.k == 'v' else [t])]
    toks = convert_compares(toks, ctx)
    out, i = [], 0
    while i < len(toks):
        t = toks[i]
        nx = at(toks, i + 1)
        if t.k == 'w' and nx is not None and nx.v == '(' and nx.k == 'o' and t.u not in KEYWORDS:
            f = t.v.upper()
            e = match_paren(toks, i + 1)
            if f in ('DATEDIFF', 'DATEADD'):
                out += [Tok('w', f), Tok('o', '('), Tok('s', toks[i + 2].v)]
                i += 3
                continue
            if f in ('CONVERT', 'TRY_CONVERT'):
                args = split_top(toks[i + 2:e])
                typ = ''.join(x.v for x in args[0])
                out += [Tok('w', 'CONVERT'), Tok('o', '('), Tok('s', typ)]
                for a in args[1:]:
                    out += [Tok('o', ',')] + rewrite(a, ctx)
                out.append(Tok('o', ')'))
                i = e + 1
                continue
            if f == 'CAST':
                inner = toks[i + 2:e]
                j = find_top(inner, lambda x: kw(x, 'AS'))
                out += [Tok('w', 'CONVERT'), Tok('o', '('), Tok('s', ''.join(x.v for x in inner[j + 1:])),
                        Tok('o', ',')] + rewrite(inner[:j], ctx) + [Tok('o', ')')]
                i = e + 1
                continue
            if f in ('DB_ID', 'SCOPE_IDENTITY', 'IDENT_CURRENT', 'NEWID', 'SUSER_SNAME', 'HOST_NAME'):
                raise SqlError("'%s' is not a recognized built-in function name (stand-in)." % t.v, 195, 15)
            out.append(Tok('w', FUNC_MAP.get(f, t.v)))
            i += 1
            continue
        if kw(t, 'TOP'):
            j = i + 1
            if toks[j].v == '(':
                e = match_paren(toks, j)
                n, j = toks[j + 1:e], e + 1
            else:
                n, j = [toks[j]], j + 1
            if kw(at(toks, j), 'PERCENT'):
                raise SqlError('TOP PERCENT is not supported by the stand-in.', 102, 15)
            # LIMIT goes at the end of this SELECT's own level
            d, e = 0, len(toks)
            for k in range(j, len(toks)):
                if toks[k].v == '(' and toks[k].k == 'o':
                    d += 1
                elif toks[k].v == ')' and toks[k].k == 'o':
                    if d == 0:
                        e = k
                        break
                    d -= 1
                elif d == 0 and kw(toks[k], 'UNION'):
                    e = k
                    break
            toks = toks[:e] + [Tok('w', 'LIMIT')] + n + toks[e:]
            i = j
            continue
        if kw(t, 'UNION') and nx is not None:
            j = i + 1 + (1 if kw(nx, 'ALL') else 0)
            if at(toks, j) is not None and toks[j].v == '(' and kw(at(toks, j + 1), 'SELECT'):
                e = match_paren(toks, j)
                toks = toks[:j] + toks[j + 1:e] + toks[e + 1:]
        if t.k == 'o' and t.v == '+' and (is_stringy(toks, i, -1, ctx) or is_stringy(toks, i, 1, ctx)):
            out.append(Tok('o', '||'))
            i += 1
            continue
        if t.k == 'v' and t.v.startswith('@@'):
            raise SqlError("Must declare the scalar variable \"%s\" (stand-in)." % t.v, 137, 15)
        out.append(t)
        i += 1
    return out


def render(toks):
    out = []
    for i, t in enumerate(toks):
        if t.k == 's':
            out.append(sql_lit(t.v))
        elif t.k == 'q':
            out.append(qi(t.v))
        elif t.k == 'w':
            nx = at(toks, i + 1)
            if t.v.upper() in KEYWORDS or (nx is not None and nx.v == '(' and nx.k == 'o'
                                           and not (at(toks, i - 1) is not None and kw(toks[i - 1], 'INTO'))):
                out.append(t.v)
            else:
                out.append(qi(t.v))
        elif t.k == 'v':
            out.append('@' + t.v[1:])
        else:
            out.append(t.v)
    return ' '.join(out)


def bindable(v):
    """A parameter value as SQLite takes it (decimals keep their scale as text, as SQL Server converts them)."""
    if isinstance(v, bool):
        return int(v)
    if isinstance(v, decimal.Decimal):
        return str(v)
    if isinstance(v, (dt.datetime, dt.date)):
        return dt_text(parse_dt(v))
    return v


def and_(a, b):
    par = lambda x: [Tok('o', '(')] + x + [Tok('o', ')')]
    return par(a) + [Tok('w', 'AND')] + par(b) if a and b else a or b


def wrap_cv(expr, t):
    return [Tok('r', '__cv(')] + expr + [Tok('r', ", '%s')" % t)] if t is not None else expr


# ---------------------------------------------------------------- session / execution
class Result:
    """One item of a batch's answer: rows (cols, rows) or a count (cmd, n)."""

    def __init__(self, cmd, n=None, cols=None, rows=None):
        self.cmd, self.n, self.cols, self.rows = cmd, n, cols, rows


class Session:
    def __init__(self, db, con):
        self.db, self.con, self.vars, self.vtypes, self.nocount = db, con, {}, {}, False

    def reset(self):
        self.vars, self.vtypes, self.nocount = {}, {}, False

    # -- entry point
    def run(self, sql, params=None, ptypes=None):
        """Runs a batch; returns [Result]. Atomic: on any error nothing of it stays."""
        with LOCK:
            self.params = {k.lower(): v for k, v in (params or {}).items()}
            self.ptypes = {k.lower(): v for k, v in (ptypes or {}).items()}
            toks = tokenize(sql)
            stmts = split_batch(toks)
            ddl = any(t.u in ('CREATE', 'ALTER', 'DROP', 'SP_RENAME', 'EXEC', 'EXECUTE') for t in toks)
            if ddl:
                self.con.execute('PRAGMA foreign_keys=OFF')
            self.ddl = False
            self.con.execute('BEGIN IMMEDIATE')
            try:
                out = []
                for st in stmts:
                    self.stmt(st, out)
                self.con.execute('COMMIT')
                return out
            except sqlite3.Error as e:
                self.rollback()
                raise sql_error(e)
            except (IndexError, KeyError, ValueError, StopIteration, AttributeError) as e:
                self.rollback()     # a construct the translator does not know: the batch is refused
                raise SqlError('Incorrect syntax: the stand-in cannot translate this batch (%s: %s).'
                               % (type(e).__name__, e), 102, 15)
            except BaseException:
                self.rollback()
                raise
            finally:
                if ddl:
                    self.con.execute('PRAGMA foreign_keys=ON')

    def rollback(self):
        self.con.execute('ROLLBACK')
        if self.ddl:
            self.db.load(self.con)

    def bind(self):
        d = dict(self.params)
        d.update(self.vars)
        return {k[1:]: bindable(v) for k, v in d.items()}

    def ctx(self, toks, subst=None):
        c = Ctx(self.db, dict(self.ptypes, **self.vtypes), subst)
        c.aliases = table_refs(toks, self.db)
        return c

    def q(self, sql):
        return self.con.execute(sql, self.bind())

    # -- statements
    def stmt(self, toks, out):
        toks = preprocess(toks)
        h = toks[0].u
        if h == 'SELECT':
            if len(toks) > 2 and toks[1].k == 'v' and toks[2].v == '=':
                return self.select_assign(toks)
            return out.append(self.select(toks))
        if h in ('INSERT', 'UPDATE', 'DELETE'):
            sql = getattr(self, 'tr_' + h.lower())(toks, self.ctx(toks))
            n = self.q(sql).rowcount
            if not self.nocount:
                out.append(Result({'INSERT': 0xC3, 'UPDATE': 0xC5, 'DELETE': 0xC4}[h], n))
            return
        if h == 'IF':
            j = find_top(toks, lambda t: t.u in STMT_HEADS, 1)
            if j < 0:
                raise SqlError("Incorrect syntax near 'IF'.", 102, 15)
            if self.eval_cond(toks[1:j]):
                self.stmt(toks[j:], out)
            return
        if h == 'DECLARE':
            for part in split_top(toks[1:]):
                e = find_top(part, lambda t: t.v == '=')
                self.vtypes[part[0].v] = parse_type_str(' '.join(x.v for x in part[1:e if e > 0 else None]
                                                                 ).replace(' (', '('))
                self.vars[part[0].v] = self.scalar(part[e + 1:]) if e > 0 else None
            return
        if h == 'SET':
            if len(toks) > 2 and toks[1].k == 'v':
                self.vars[toks[1].v] = to_store(self.scalar(toks[3:]), self.vtypes.get(toks[1].v))
            elif kw(at(toks, 1), 'NOCOUNT'):
                self.nocount = kw(at(toks, 2), 'ON')
            return
        if h in ('BEGIN', 'COMMIT', 'ROLLBACK', 'GRANT', 'USE', 'PRINT', 'REVOKE', 'DENY'):
            if h == 'ROLLBACK':
                raise SqlError('ROLLBACK TRANSACTION is not supported by the stand-in.', 3903)
            return
        if h in ('EXEC', 'EXECUTE'):
            return self.exec_(toks, out)
        if h in ('CREATE', 'ALTER', 'DROP'):
            if TRACE:
                TRACE('  ddl: ' + ' '.join(t.v for t in toks)[:300])
            self.ddl = True
            getattr(self, {'CREATE': 'create', 'ALTER': 'alter', 'DROP': 'drop'}[h])(toks)
            self.db.save(self.con)
            return
        raise SqlError("Incorrect syntax near '%s' (the stand-in does not translate it)." % toks[0].v, 102, 15)

    def scalar(self, expr):
        ctx = self.ctx(expr)
        r = self.q('SELECT ' + render(rewrite(expr, ctx))).fetchone()
        return r[0] if r else None

    def eval_cond(self, cond):
        ctx = self.ctx(cond)
        return bool(self.q('SELECT CASE WHEN %s THEN 1 ELSE 0 END' % render(rewrite(cond, ctx))).fetchone()[0])

    def select_assign(self, toks):
        f = find_top(toks, lambda t: kw(t, 'FROM', 'WHERE', 'ORDER', 'GROUP'))
        items = split_top(toks[1:f if f > 0 else None])
        rest = toks[f:] if f > 0 else []
        ctx = self.ctx(toks)
        sel = [render(rewrite(it[2:], ctx)) for it in items]
        rows = self.q('SELECT %s %s' % (', '.join(sel), render(rewrite(rest, ctx)))).fetchall()
        if rows:
            for it, v in zip(items, rows[-1]):
                self.vars[it[0].v] = v

    def select(self, toks):
        ctx = self.ctx(toks)
        cols = self.select_types(toks, ctx)
        cur = self.q(render(rewrite(toks, ctx)))
        rows = cur.fetchall()
        names = [d[0] for d in cur.description]
        if len(cols) != len(names):
            cols = [(n, None) for n in names]
        res = []
        for k, (n, t) in enumerate(cols):
            vals = [r[k] for r in rows]
            if t is not None:
                try:
                    vals = [from_store(v, t) for v in vals]
                except (SqlError, ValueError, TypeError, decimal.InvalidOperation):
                    t = None
            if t is None and any(v.startswith(('INFORMATION_SCHEMA.', 'sys.')) for v in ctx.aliases.values()):
                t = CATALOG_TYPES.get(names[k])
                vals = [from_store(v, t) for v in vals] if t else vals
            if t is None:
                t, vals = infer(vals)
            if t.name in CHARS and t.size > 0 and any(v is not None and len(v) > t.size for v in vals):
                t = T(t.name, -1 if any(v is not None and len(v) > 4000 for v in vals) else 4000)
            res.append(((names[k] if n is None else n), t, vals))
        return Result(0xC1, len(rows), [(n, t) for n, t, _ in res], [list(r) for r in zip(*[v for _, _, v in res])]
                      if res and rows else [])

    def select_types(self, toks, ctx):
        """[(name or None, declared type or None)] for the outer SELECT's columns."""
        i = 1
        while kw(at(toks, i), 'DISTINCT', 'ALL'):
            i += 1
        if kw(at(toks, i), 'TOP'):
            i += 2 if toks[i + 1].v != '(' else match_paren(toks, i + 1) - i + 1
        f = find_top(toks, lambda t: kw(t, 'FROM', 'WHERE', 'GROUP', 'ORDER', 'UNION', 'INTO'), i)
        cols = []
        for it in split_top(toks[i:f if f >= 0 else None]):
            if not it:
                continue
            if it[-1].v == '*':
                tabs = [it[0].v] if len(it) == 3 else list(dict.fromkeys(ctx.aliases.values()))
                for tn in tabs:
                    d = self.db.table(ctx.aliases.get(tn.lower(), tn))
                    if d is None:
                        return []
                    cols += [(c.name, c.t) for c in d.cols]
                continue
            name = None
            if len(it) > 2 and kw(it[-2], 'AS'):
                name, it = it[-1].v, it[:-2]
            elif len(it) > 1 and it[-1].k in 'qw' and it[-1].v.upper() not in KEYWORDS and it[-2].v != '.' \
                    and (it[-2].k != 'o' or it[-2].v == ')'):
                name, it = it[-1].v, it[:-1]
            elif len(it) > 2 and it[0].k in 'qw' and it[1].v == '=' and it[1].k == 'o':
                name, it = it[0].v, it[2:]
            cr = colref_at(it, 0)
            if name is None and cr and cr[0] == len(it) - 1:
                d = [self.db.table(tn) for tn in ([ctx.aliases.get(cr[1][-2].lower(), cr[1][-2])] if len(cr[1]) > 1
                                                  else ctx.aliases.values())]
                c = next((x.col(cr[1][-1]) for x in d if x is not None and x.col(cr[1][-1])), None)
                name = c.name if c else None
            elif name is None:
                name = ''
            cols.append((name, expr_type(it, ctx)))
        return cols

    # -- DML translation
    def tr_insert(self, toks, ctx):
        i = 2 if kw(at(toks, 1), 'INTO') else 1
        tname = toks[i].v
        d = self.db.table(tname)
        i += 1
        cols = None
        if at(toks, i) is not None and toks[i].v == '(':
            e = match_paren(toks, i)
            cols = [p[0].v for p in split_top(toks[i + 1:e])]
            i = e + 1
        if d is None:
            raise SqlError("Invalid object name '%s'." % tname, 208)
        if cols is None:
            cols = [c.name for c in d.cols if not c.ident]
        types = [(d.col(c) or Col(c, None)).t for c in cols]
        if d is not None and any(d.col(c) is None for c in cols):
            raise SqlError("Invalid column name '%s'." % next(c for c in cols if d.col(c) is None), 207)
        head = 'INSERT INTO %s (%s) ' % (qi(d.name), ', '.join(qi((d.col(c)).name) for c in cols))
        if kw(at(toks, i), 'VALUES'):
            rows, j = [], i + 1
            while at(toks, j) is not None and toks[j].v == '(':
                e = match_paren(toks, j)
                vals = split_top(toks[j + 1:e])
                if len(vals) != len(cols):
                    raise SqlError('There are fewer columns in the INSERT statement than values specified in the '
                                   'VALUES clause.', 110)
                rows.append('(%s)' % ', '.join(render(wrap_cv(rewrite(v, ctx), t)) for v, t in zip(vals, types)))
                j = e + 1
                if at(toks, j) is not None and toks[j].v == ',':
                    j += 1
            if j != len(toks):
                raise SqlError("Incorrect syntax near '%s'." % toks[j].v, 102, 15)
            return head + 'VALUES ' + ', '.join(rows)
        if kw(at(toks, i), 'SELECT', 'WITH') or (at(toks, i) is not None and toks[i].v == '('):
            sel = toks[i:]
            out, k = [], 0
            for part in self.union_parts(sel):
                s = 1 + sum(1 for _ in [0] if kw(at(part, 1), 'DISTINCT', 'ALL'))
                f = find_top(part, lambda t: kw(t, 'FROM', 'WHERE', 'GROUP', 'ORDER', 'UNION'), s)
                items = split_top(part[s:f if f >= 0 else None])
                new = part[:s]
                for it, t in zip(items, types + [None] * len(items)):
                    new += wrap_cv(it, t) + [Tok('o', ',')]
                out.append(new[:-1] + (part[f:] if f >= 0 else []))
            return head + render(rewrite([x for p in out for x in p], ctx))
        raise SqlError("Incorrect syntax near '%s'." % (toks[i].v if i < len(toks) else tname), 102, 15)

    def union_parts(self, toks):
        parts, cur, d = [], [], 0
        for t in toks:
            if t.v == '(' and t.k == 'o':
                d += 1
            elif t.v == ')' and t.k == 'o':
                d -= 1
            cur.append(t)
            if d == 0 and kw(t, 'UNION'):
                parts.append(cur)
                cur = []
        parts.append(cur)
        return parts

    def tr_update(self, toks, ctx):
        target = toks[1].v
        if not kw(at(toks, 2), 'SET'):
            raise SqlError("Incorrect syntax near '%s'." % toks[2].v, 102, 15)
        f = find_top(toks, lambda t: kw(t, 'FROM', 'WHERE'), 3)
        sets = split_top(toks[3:f if f >= 0 else None])
        where, frm = [], []
        if f >= 0 and kw(toks[f], 'FROM'):
            w = find_top(toks, lambda t: kw(t, 'WHERE'), f)
            frm = toks[f + 1:w if w >= 0 else None]
            where = toks[w + 1:] if w >= 0 else []
        elif f >= 0:
            where = toks[f + 1:]
        tname, alias = ctx.aliases.get(target.lower(), target), None
        items = self.from_items(frm) if frm else []
        for k, (tt, al, on) in enumerate(items):
            if (al or tt).lower() == target.lower():
                alias = al
                if on:
                    where = and_(on, where)
                del items[k]
                if k == 0 and items and items[0][2]:
                    where = and_(items[0][2], where)
                    items[0] = (items[0][0], items[0][1], None)
                break
        d = self.db.table(tname)
        if d is None:
            raise SqlError("Invalid object name '%s'." % tname, 208)
        parts = []
        for s in sets:
            e = find_top(s, lambda t: t.v == '=' and t.k == 'o')
            col = s[e - 1].v
            c = d.col(col)
            if c is None:
                raise SqlError("Invalid column name '%s'." % col, 207)
            parts.append('%s = %s' % (qi(c.name), render(wrap_cv(rewrite(s[e + 1:], ctx), c.t))))
        sql = 'UPDATE %s%s SET %s' % (qi(d.name), ' AS ' + qi(alias) if alias else '', ', '.join(parts))
        if items:
            fr = []
            for k, (tt, al, on) in enumerate(items):
                if k:
                    fr += [Tok('w', 'JOIN')] if on else [Tok('o', ',')]
                fr += [Tok('q', tt)] + ([Tok('w', 'AS'), Tok('q', al)] if al else [])
                if on and k:
                    fr += [Tok('w', 'ON')] + on
                elif on:
                    where = and_(on, where)
            sql += ' FROM ' + render(rewrite(fr, ctx))
        if where:
            sql += ' WHERE ' + render(rewrite(where, ctx))
        return sql

    def from_items(self, toks):
        """[(table, alias, on-condition)] of a FROM list with INNER JOINs or commas."""
        items, i = [], 0
        while i < len(toks):
            while kw(at(toks, i), 'INNER', 'JOIN') or (at(toks, i) is not None and toks[i].v == ','):
                i += 1
            if kw(at(toks, i), 'LEFT', 'RIGHT', 'FULL', 'CROSS'):
                raise SqlError('Only INNER JOIN is supported in UPDATE ... FROM by the stand-in.', 102, 15)
            tt, i, al = toks[i].v, i + 1, None
            if kw(at(toks, i), 'AS'):
                i += 1
            if at(toks, i) is not None and (toks[i].k == 'q' or (toks[i].k == 'w' and toks[i].u not in
                                                                   ('ON', 'INNER', 'JOIN', 'WHERE'))):
                al, i = toks[i].v, i + 1
            on = None
            if kw(at(toks, i), 'ON'):
                e = find_top(toks, lambda t: kw(t, 'INNER', 'JOIN', 'LEFT') or (t.v == ',' and t.k == 'o'), i + 1)
                on, i = toks[i + 1:e if e >= 0 else None], (e if e >= 0 else len(toks))
            items.append((tt, al, on))
        return items

    def tr_delete(self, toks, ctx):
        i = 2 if kw(at(toks, 1), 'FROM') else 1
        tname = toks[i].v
        if find_top(toks, lambda t: kw(t, 'FROM', 'JOIN'), i + 1) >= 0:
            raise SqlError('DELETE ... FROM ... JOIN is not supported by the stand-in.', 102, 15)
        if self.db.table(tname) is None:
            raise SqlError("Invalid object name '%s'." % tname, 208)
        rest = toks[i + 1:]
        if rest and (rest[0].k == 'q' or (rest[0].k == 'w' and not kw(rest[0], 'WHERE'))):
            rest = rest[1:]
        return 'DELETE FROM %s %s' % (qi(self.db.table(tname).name), render(rewrite(rest, ctx)))

    # -- EXEC
    def exec_(self, toks, out):
        if at(toks, 1) is not None and toks[1].v == '(':
            e = match_paren(toks, 1)
            sql = self.scalar(toks[2:e])
            for st in split_batch(tokenize(sql)):
                self.stmt(st, out)
            return
        proc = toks[1].v.lower().split('.')[-1]
        args = [self.scalar(a) for a in split_top(toks[2:])] if len(toks) > 2 else []
        if proc == 'sp_rename':
            if TRACE:
                TRACE('  ddl: sp_rename %r' % (args,))
            self.ddl = True
            self.rename(*args)
            self.db.save(self.con)
            return
        raise SqlError("Could not find stored procedure '%s'." % toks[1].v, 2812)

    # -- DDL
    def create(self, toks):
        what = toks[1].u
        if what == 'TABLE':
            d = parse_table(toks[2:])
            if self.db.table(d.name) or d.name.lower() in self.db.views:
                raise SqlError("There is already an object named '%s' in the database." % d.name, 2714)
            self.check_names(d.cons + [{'name': c.dfname} for c in d.cols if c.dfname])
            self.db.defs[d.name.lower()] = d
            self.con.execute(self.db.table_ddl(d))
        elif what == 'VIEW':
            name = toks[2].v
            j = find_top(toks, lambda t: kw(t, 'AS'), 3)
            sel = toks[j + 1:]
            self.con.execute('CREATE VIEW %s AS %s' % (qi(name), render(rewrite(sel, self.ctx(sel)))))
            self.db.views[name.lower()] = (name, ' '.join(t.v if t.k != 's' else sql_lit(t.v) for t in toks))
        elif what == 'TRIGGER':
            name, table, body = self.trigger_sql(toks)
            self.con.execute(body)
            self.db.trigs[name.lower()] = (name, table, self.src)
        else:
            raise SqlError('CREATE %s is not supported by the stand-in.' % toks[1].v, 102, 15)

    def trigger_sql(self, toks, src=None):
        self.src = src or ' '.join(sql_lit(t.v) if t.k == 's' else qi(t.v) if t.k == 'q' else t.v for t in toks)
        name = toks[2].v
        if not kw(at(toks, 3), 'ON'):
            raise SqlError("Incorrect syntax near '%s'." % toks[3].v, 102, 15)
        table = toks[4].v
        j = 5
        if not kw(at(toks, j), 'AFTER', 'FOR'):
            raise SqlError('Only AFTER/FOR triggers are supported by the stand-in.', 102, 15)
        events = []
        j += 1
        while not kw(toks[j], 'AS'):
            if toks[j].k == 'w':
                events.append(toks[j].u)
            j += 1
        subst, body = {}, []
        for st in split_batch(toks[j + 1:]):
            st = preprocess(st)
            if kw(st[0], 'DECLARE'):
                continue
            if kw(st[0], 'SELECT') and st[1].k == 'v' and st[2].v == '=':
                f = find_top(st, lambda t: kw(t, 'FROM'))
                src_t = st[f + 1].v.lower() if f > 0 else None
                if src_t not in ('deleted', 'inserted') or len(split_top(st[1:f])) != 1:
                    raise SqlError('Trigger body not supported by the stand-in.', 102, 15)
                c = st[f - 1].v
                subst[st[1].v] = [Tok('w', 'OLD' if src_t == 'deleted' else 'NEW'), Tok('o', '.'), Tok('q', c)]
                continue
            if kw(st[0], 'SET') and st[1].k == 'v':
                subst[st[1].v] = [Tok('o', '(')] + [x for t in st[3:] for x in subst.get(t.v, [t])] + [Tok('o', ')')]
                continue
            if not kw(st[0], 'INSERT', 'UPDATE', 'DELETE'):
                raise SqlError('Trigger body not supported by the stand-in.', 102, 15)
            ctx = self.ctx(st, subst)
            body.append(getattr(self, 'tr_' + st[0].u.lower())(st, ctx))
        if len(events) != 1:
            raise SqlError('Only single-event triggers are supported by the stand-in.', 102, 15)
        return name, table, 'CREATE TRIGGER %s AFTER %s ON %s FOR EACH ROW BEGIN %s; END' % (
            qi(name), events[0], qi(table), '; '.join(body))

    def check_names(self, cons):
        for c in cons:
            if self.db.object_id(c['name']) is not None:
                raise SqlError("There is already an object named '%s' in the database." % c['name'], 2714)

    def drop(self, toks):
        what, names = toks[1].u, [p[0].v for p in split_top(toks[2:])]
        for n in names:
            if what == 'TABLE':
                d = self.db.table(n)
                if d is None:
                    raise SqlError("Cannot drop the table '%s', because it does not exist or you do not have "
                                   "permission." % n, 3701)
                for o in self.db.defs.values():
                    if any(c['kind'] == 'F' and c['ref'].lower() == n.lower() for c in o.cons) and o is not d:
                        raise SqlError("Could not drop object '%s' because it is referenced by a FOREIGN KEY "
                                       "constraint." % n, 3726)
                del self.db.defs[n.lower()]
                for k, (tn, p, b) in list(self.db.trigs.items()):
                    if p.lower() == n.lower():
                        del self.db.trigs[k]
                self.con.execute('DROP TABLE %s' % qi(d.name))
            elif what in ('VIEW', 'TRIGGER'):
                reg = self.db.views if what == 'VIEW' else self.db.trigs
                if n.lower() not in reg:
                    raise SqlError("Cannot drop the %s '%s', because it does not exist." % (what.lower(), n), 3701)
                del reg[n.lower()]
                self.con.execute('DROP %s %s' % (what, qi(n)))
            else:
                raise SqlError('DROP %s is not supported by the stand-in.' % toks[1].v, 102, 15)

    def alter(self, toks):
        if not kw(at(toks, 1), 'TABLE'):
            raise SqlError('ALTER %s is not supported by the stand-in.' % toks[1].v, 102, 15)
        d = self.db.table(toks[2].v)
        if d is None:
            raise SqlError("Cannot find the object \"%s\" because it does not exist." % toks[2].v, 4902)
        i = 3
        if kw(at(toks, i), 'WITH'):
            i += 2
        op = toks[i].u
        if op in ('CHECK', 'NOCHECK'):
            return
        if op == 'ADD':
            for part in split_top(toks[i + 1:]):
                if kw(part[0], 'CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN'):
                    if kw(part[0], 'CONSTRAINT') and kw(at(part, 2), 'DEFAULT'):
                        f = find_top(part, lambda t: kw(t, 'FOR'))
                        c = d.col(part[f + 1].v)
                        if c is None:
                            raise SqlError("Invalid column name '%s'." % part[f + 1].v, 207)
                        if c.dfname:
                            raise SqlError("Column already has a DEFAULT bound to it.", 1781)
                        self.check_names([{'name': part[1].v}])
                        c.dflt, c.dfname = norm_default(part[3:f]), part[1].v
                    else:
                        con = parse_constraint(part, d.name)
                        self.check_names([con])
                        d.cons.append(con)
                else:
                    if d.col(part[0].v):
                        raise SqlError("Column names in each table must be unique. Column name '%s' in table '%s' "
                                       "is specified more than once." % (part[0].v, d.name), 2705)
                    c, cons = parse_column(part, d.name)
                    d.cols.append(c)
                    d.cons += cons
        elif op == 'DROP':
            j = i + 1
            while j < len(toks):
                if kw(toks[j], 'COLUMN', 'CONSTRAINT'):
                    kind, j = toks[j].u, j + 1
                else:
                    kind = 'CONSTRAINT'
                n = toks[j].v
                if kind == 'COLUMN':
                    c = d.col(n)
                    if c is None:
                        raise SqlError("ALTER TABLE DROP COLUMN failed because column '%s' does not exist in table "
                                       "'%s'." % (n, d.name), 4924)
                    if c.dfname or any(c.name.lower() in [x.lower() for x in k['cols']] for k in d.cons):
                        raise SqlError("The object depends on column '%s'. ALTER TABLE DROP COLUMN %s failed "
                                       "because one or more objects access this column." % (n, n), 5074)
                    d.cols.remove(c)
                else:
                    k = [x for x in d.cons if x['name'].lower() == n.lower()]
                    dc = [c for c in d.cols if (c.dfname or '').lower() == n.lower()]
                    if k:
                        d.cons.remove(k[0])
                    elif dc:
                        dc[0].dflt = dc[0].dfname = None
                    else:
                        raise SqlError("'%s' is not a constraint." % n, 3728)
                j += 2
        elif op == 'ALTER' and kw(at(toks, i + 1), 'COLUMN'):
            c = d.col(toks[i + 2].v)
            if c is None:
                raise SqlError("Invalid column name '%s'." % toks[i + 2].v, 207)
            nc, _ = parse_column(toks[i + 2:], d.name)
            if str(c.t) == str(nc.t) and c.null == nc.null:
                return
            c.t, c.null = nc.t, nc.null
        else:
            raise SqlError("Incorrect syntax near '%s'." % toks[i].v, 102, 15)
        self.rebuild(d)

    def rebuild(self, d, old=None):
        """Recreates a table's SQLite storage from its record, keeping rows and triggers."""
        old = old or d.name
        have = [r[1] for r in self.con.execute('PRAGMA table_info(%s)' % qi(old))]
        keep = [c for c in d.cols if c.name.lower() in [h.lower() for h in have]]
        new = [c for c in d.cols if c not in keep and c.null]
        self.con.execute(self.db.table_ddl(d, '__new'))
        self.con.execute('INSERT INTO "__new" (%s) SELECT %s FROM %s' % (
            ', '.join(qi(c.name) for c in keep + new),
            ', '.join(['__cv(%s, %s)' % (qi(c.name), sql_lit(str(c.t))) for c in keep] + ['NULL'] * len(new)),
            qi(old)))
        self.con.execute('DROP TABLE %s' % qi(old))
        self.con.execute('ALTER TABLE "__new" RENAME TO %s' % qi(d.name))
        for n, p, b in list(self.db.trigs.values()):
            if p.lower() == d.name.lower():
                _, _, sql = self.trigger_sql(preprocess(tokenize(b)), b)
                self.con.execute(sql)

    def rename(self, old, new, kind=None):
        parts = re.sub(r'[\[\]]', '', old).split('.')
        if (kind or '').upper() == 'COLUMN' or (len(parts) == 2 and parts[0].lower() != 'dbo'):
            d = self.db.table(parts[-2])
            c = d and d.col(parts[-1])
            if not c:
                raise SqlError("Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is "
                               "wrong.", 15248)
            oldn, c.name = c.name, new
            for k in d.cons:
                k['cols'] = [new if x.lower() == oldn.lower() else x for x in k['cols']]
            self.con.execute('ALTER TABLE %s RENAME COLUMN %s TO %s' % (qi(d.name), qi(oldn), qi(new)))
            return
        n = parts[-1]
        d = self.db.table(n)
        if d is not None:
            del self.db.defs[n.lower()]
            d.name = new
            self.db.defs[new.lower()] = d
            for o in self.db.defs.values():
                for k in o.cons:
                    if k['kind'] == 'F' and k['ref'].lower() == n.lower():
                        k['ref'] = new
            for k, (tn, p, b) in list(self.db.trigs.items()):
                if p.lower() == n.lower():
                    self.db.trigs[k] = (tn, new, b)
            self.con.execute('ALTER TABLE %s RENAME TO %s' % (qi(n), qi(new)))
            return
        for o in self.db.defs.values():
            for k in o.cons:
                if k['name'].lower() == n.lower():
                    k['name'] = new
                    return
            for c in o.cols:
                if (c.dfname or '').lower() == n.lower():
                    c.dfname = new
                    return
        raise SqlError("Either the parameter @objname is ambiguous or the claimed @objtype (OBJECT) is wrong.", 15248)


def norm_default(toks):
    inner = toks
    while len(inner) >= 2 and inner[0].v == '(' and match_paren(inner, 0) == len(inner) - 1:
        inner = inner[1:-1]
    if len(inner) == 1 and inner[0].k == 's':
        return "(%s)" % sql_lit(inner[0].v)
    return '((%s))' % ''.join(t.v for t in inner) if inner and inner[-1].k == 'n' else \
        '(%s)' % ' '.join(t.v for t in inner)


def parse_type_toks(toks, i):
    name = toks[i].v
    i += 1
    args = []
    if at(toks, i) is not None and toks[i].v == '(':
        e = match_paren(toks, i)
        args = [''.join(x.v for x in p) for p in split_top(toks[i + 1:e])]
        i = e + 1
    return mk_type(name, args), i


def parse_column(toks, table):
    name = toks[0].v
    t, i = parse_type_toks(toks, 1)
    c = Col(name, t)
    cons, cname = [], None
    while i < len(toks):
        x = toks[i]
        if kw(x, 'NOT') and kw(at(toks, i + 1), 'NULL'):
            c.null, i = False, i + 2
        elif kw(x, 'NULL'):
            i += 1
        elif kw(x, 'IDENTITY'):
            c.ident = True
            i = match_paren(toks, i + 1) + 1 if at(toks, i + 1) is not None and toks[i + 1].v == '(' else i + 1
        elif kw(x, 'COLLATE', 'CONSTRAINT'):
            cname = toks[i + 1].v if kw(x, 'CONSTRAINT') else cname
            i += 2
        elif kw(x, 'DEFAULT'):
            j = i + 1
            if toks[j].v == '(':
                e = match_paren(toks, j) + 1
            else:
                e = j + (2 if toks[j].v == '-' else 1)
            c.dflt, c.dfname, i = norm_default(toks[j:e]), cname or 'DF__%s__%s' % (table[:9], name[:5]), e
            cname = None
        elif kw(x, 'PRIMARY', 'UNIQUE'):
            kind = 'PK' if kw(x, 'PRIMARY') else 'UQ'
            cons.append({'name': cname or '%s__%s' % (kind, table), 'kind': kind, 'cols': [name]})
            i += 2 if kind == 'PK' else 1
            while kw(at(toks, i), 'CLUSTERED', 'NONCLUSTERED'):
                i += 1
        elif kw(x, 'ROWGUIDCOL', 'SPARSE'):
            i += 1
        else:
            raise SqlError("Incorrect syntax near '%s'." % x.v, 102, 15)
    return c, cons


def parse_constraint(toks, table):
    i, name = 0, None
    if kw(toks[0], 'CONSTRAINT'):
        name, i = toks[1].v, 2
    x = toks[i]
    if kw(x, 'PRIMARY', 'UNIQUE'):
        kind = 'PK' if kw(x, 'PRIMARY') else 'UQ'
        j = next(k for k in range(i, len(toks)) if toks[k].v == '(')
        e = match_paren(toks, j)
        cols = [p[0].v for p in split_top(toks[j + 1:e])]
        return {'name': name or '%s__%s' % (kind, table), 'kind': kind, 'cols': cols}
    if kw(x, 'FOREIGN'):
        j = next(k for k in range(i, len(toks)) if toks[k].v == '(')
        e = match_paren(toks, j)
        cols = [p[0].v for p in split_top(toks[j + 1:e])]
        r = find_top(toks, lambda t: kw(t, 'REFERENCES'), e + 1)
        ref = toks[r + 1].v
        j = r + 2
        rcols = cols
        if at(toks, j) is not None and toks[j].v == '(':
            e = match_paren(toks, j)
            rcols = [p[0].v for p in split_top(toks[j + 1:e])]
            j = e + 1
        con = {'name': name or 'FK__%s__%s' % (table, ref), 'kind': 'F', 'cols': cols, 'ref': ref,
               'refcols': rcols, 'upd': 'NO ACTION', 'del': 'NO ACTION', 'refname': 'PK_' + ref}
        while kw(at(toks, j), 'ON'):
            ev = 'upd' if kw(toks[j + 1], 'UPDATE') else 'del'
            if kw(toks[j + 2], 'NO'):
                con[ev], j = 'NO ACTION', j + 4
            elif kw(toks[j + 2], 'SET'):
                con[ev], j = 'SET ' + toks[j + 3].u, j + 4
            else:
                con[ev], j = toks[j + 2].u, j + 3
        return con
    raise SqlError("Incorrect syntax near '%s'." % x.v, 102, 15)


def parse_table(toks):
    name = toks[0].v
    if at(toks, 1) is None or toks[1].v != '(':
        raise SqlError("Incorrect syntax near '%s'." % name, 102, 15)
    e = match_paren(toks, 1)
    d = TDef(name)
    for part in split_top(toks[2:e]):
        if not part:
            continue
        if kw(part[0], 'CONSTRAINT', 'PRIMARY', 'UNIQUE', 'FOREIGN'):
            d.cons.append(parse_constraint(part, name))
        else:
            c, cons = parse_column(part, name)
            d.cols.append(c)
            d.cons += cons
    rest = toks[e + 1:]
    while rest and kw(rest[0], 'ON', 'TEXTIMAGE_ON'):
        rest = rest[2:]
    if rest:
        raise SqlError("Incorrect syntax near '%s'." % rest[0].v, 102, 15)
    return d


def infer(vals):
    """A type for an expression column from its values, when the declared types do not tell it."""
    kinds = {type(v) for v in vals if v is not None}
    if not kinds:
        return T('nvarchar', 1), vals
    if kinds & {str}:
        vals = [None if v is None else to_store(v, T('nvarchar', -1)) for v in vals]
        return T('nvarchar', 4000 if all(v is None or len(v) <= 4000 for v in vals) else -1), vals
    if kinds & {bytes}:
        return T('varbinary', -1), vals
    if kinds & {float}:
        return T('float'), [None if v is None else float(v) for v in vals]
    big = any(v is not None and not -2 ** 31 <= v < 2 ** 31 for v in vals)
    return T('bigint' if big else 'int'), vals


def sql_error(e):
    m = str(e)
    if 'UNIQUE constraint failed' in m:
        return SqlError('Violation of PRIMARY KEY or UNIQUE KEY constraint. Cannot insert duplicate key. (%s)' % m,
                        2627, 14)
    if 'FOREIGN KEY constraint failed' in m:
        return SqlError('The statement conflicted with a FOREIGN KEY constraint. (%s)' % m, 547)
    if 'NOT NULL constraint failed' in m:
        return SqlError('Cannot insert the value NULL into column (%s).' % m, 515)
    if 'no such table' in m:
        return SqlError("Invalid object name '%s'." % m.split(':')[-1].strip(), 208)
    if 'no such column' in m:
        return SqlError("Invalid column name '%s'." % m.split(':')[-1].strip().split('.')[-1], 207)
    if 'supply a value for binding' in m or 'Incorrect number of bindings' in m:
        return SqlError('Must declare the scalar variable (stand-in: %s).' % m, 137, 15)
    if 'syntax error' in m:
        return SqlError('Incorrect syntax (stand-in: %s).' % m, 102, 15)
    return SqlError(m, 50000)


# ---------------------------------------------------------------- databases on disk
_DBS = {}


def open_db(name, data_dir, scripts_dir):
    """A session connection to database `name` ('master' or an .mdf base name)."""
    with LOCK:
        if name.lower() == 'master':
            db = Database('master', ':memory:')
            con = connect(':memory:', db)
            con.executescript(CATALOG_SQL)
            db.load(con)
            return db, con
        key = name.lower()
        os.makedirs(data_dir, exist_ok=True)
        path = os.path.join(data_dir, name + '.mdf')
        db = _DBS.get(key)
        if db is None or not os.path.exists(path):
            if not os.path.exists(path):
                build(name, path, scripts_dir)
            db = _DBS[key] = Database(name, path)
            con = connect(path, db)
            db.load(con)
            return db, con
        return db, connect(path, db)


def connect(path, db):
    con = sqlite3.connect(path, isolation_level=None, check_same_thread=False, timeout=30)
    register(con, db)
    if path != ':memory:':
        con.execute('PRAGMA journal_mode=WAL')
    con.execute('PRAGMA foreign_keys=ON')
    con.execute('PRAGMA legacy_alter_table=ON')
    con.execute('PRAGMA recursive_triggers=OFF')
    return con


def script_path(name, scripts_dir):
    for f in os.listdir(scripts_dir) if os.path.isdir(scripts_dir) else []:
        if f.lower() == name.lower() + '.sql':
            return os.path.join(scripts_dir, f)
    return None


def build(name, path, scripts_dir):
    """Creates the SQLite file of a database from its shipped T-SQL script (batches split at GO)."""
    src = script_path(name, scripts_dir)
    if src is None:
        raise SqlError('Unable to open the physical file "%s.mdf" (the stand-in has no script %s.sql in %s).'
                       % (name, name, scripts_dir), 5120)
    tmp = path + '.building'
    for f in (tmp, tmp + '-wal', tmp + '-shm'):
        if os.path.exists(f):
            os.remove(f)
    db = Database(name, tmp)
    con = connect(tmp, db)
    con.executescript(CATALOG_SQL)
    db.load(con)
    s = Session(db, con)
    text = open(src, encoding='utf-8-sig').read()
    for n, batch in enumerate(re.split(r'^\s*GO\s*$', text, flags=re.M | re.I)):
        if batch.strip():
            try:
                s.run(batch)
            except SqlError as e:
                con.close()
                raise SqlError('%s.sql, batch %d: %s' % (name, n + 1, e), e.number)
    con.execute('PRAGMA wal_checkpoint(TRUNCATE)')
    con.execute('PRAGMA journal_mode=DELETE')
    con.close()
    os.replace(tmp, path)
