#!/usr/bin/env python3
"""Blank placeholders for the art CaldeVo names but the repository lacks.

Usage: make_placeholders.py RUN_FOLDER [--src DIR] [--list] [--force]

Reads the C# sources (default: 001_CaldeVo/src next to this stubs folder),
finds every image file the code names, and writes a blank white picture at
that path inside RUN_FOLDER (the program's working folder), where the program
looks for it under Mono with MONO_IOMAP=all and stubs/winpaths:
  .\\TW-Pictures\\<folder>\\<name>  ->  RUN_FOLDER/TW-Pictures/<folder>/<name>
  C:\\SAM\\...\\<name>             ->  RUN_FOLDER/C:/SAM/.../<name>
  .\\Other Pictures\\<name>        ->  RUN_FOLDER/Other Pictures/<name>
A bare file name ("Mas1.jpg", "Dr_1.jpg", ...) goes to the image folder(s)
the same source file joins to a variable ("C:\\SAM\\Service Pack\\MachineLogo\\"
+ name); with none there, to the folder myFunctionModel.GetTlImgPath uses.
A folder that is only the target of a File.Copy/File.Move is not filled.
The tool picture catalogue (table ToolPic in 001_CaldeVo/Database/TWTlPicsdb.sql) names
pictures too: a page's (ID "0", or an ID that other IDs extend) goes to TW-Pictures/Tool
Pictures, a tool's to the folder GetTlImgPath uses.

.jpg files are real baseline JPEGs, .png real PNGs, .wav a short silence (python3 stdlib only).
Pictures a form uses as its own background (this.BackgroundImage, or a
variable named *bkg*/*background*, or a name ending -C, -B, -Hlp) are 1024x768; the others 64x64, so that
one drawn unscaled covers little. Files already present are kept unless
--force. --list prints the paths and sizes instead of writing.
"""
import os
import re
import struct
import sys
import zlib

# The vendor logos ActivationCode checks for the vendors its list names (ActivationCode.cs:198,313).
VENDOR_LOGOS = ('TW-Pictures/Common/Apollo.jpg', 'TW-Pictures/Common/Pelberia.jpg')
# Where TlTypeSel, PicL1Frm and PicL2Frm read a ToolPic page's background.
TOOL_PAGES = 'TW-Pictures/Tool Pictures/'
IMG_EXT = ('.jpg', '.jpeg', '.png', '.bmp', '.gif', '.ico', '.wav')
BIG = (1024, 768)
SMALL = (64, 64)

# --------------------------------------------------------------------------
# image writers


def png_bytes(w, h):
    """White 8-bit RGB PNG."""
    def chunk(tag, data):
        return (struct.pack('>I', len(data)) + tag + data +
                struct.pack('>I', zlib.crc32(tag + data) & 0xffffffff))
    row = b'\x00' + b'\xff' * (3 * w)
    raw = zlib.compress(row * h, 9)
    return (b'\x89PNG\r\n\x1a\n' +
            chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 2, 0, 0, 0)) +
            chunk(b'IDAT', raw) + chunk(b'IEND', b''))


def jpeg_bytes(w, h):
    """White baseline JPEG, 3 components (YCbCr 4:4:4), JFIF.

    Every 8x8 block of a flat image has only a DC coefficient: Y = 255 gives
    DC 1016 (quantiser 1), Cb = Cr = 128 give DC 0. With the DC differences
    after the first block all 0, two one-symbol Huffman tables code each
    block as two 0 bits (DC category 0, then EOB)."""
    def seg(marker, data):
        return b'\xff' + bytes([marker]) + struct.pack('>H', len(data) + 2) + data
    out = b'\xff\xd8'
    out += seg(0xE0, b'JFIF\x00\x01\x01\x00\x00\x01\x00\x01\x00\x00')
    out += seg(0xDB, b'\x00' + b'\x01' * 64)                     # DQT 0: all 1
    out += seg(0xC0, struct.pack('>BHHB', 8, h, w, 3) +
               b'\x01\x11\x00' b'\x02\x11\x00' b'\x03\x11\x00')   # SOF0
    dc_bits = bytes([1, 1] + [0] * 14)                           # "0"->0, "10"->10
    ac_bits = bytes([1] + [0] * 15)                              # "0"->EOB
    out += seg(0xC4, b'\x00' + dc_bits + bytes([0, 10]) +
               b'\x10' + ac_bits + bytes([0]))                   # DHT
    out += seg(0xDA, b'\x03' b'\x01\x00' b'\x02\x00' b'\x03\x00' b'\x00\x3f\x00')
    mcus = ((w + 7) // 8) * ((h + 7) // 8)
    # first MCU: Y: "10" + 1016 in 10 bits + "0"(EOB); Cb, Cr: "00" each
    bits = '10' + format(1016, '010b') + '0' + '00' + '00'
    bits += '000000' * (mcus - 1)
    bits += '1' * (-len(bits) % 8)
    data = bytearray(int(bits[i:i + 8], 2) for i in range(0, len(bits), 8))
    data = bytes(data).replace(b'\xff', b'\xff\x00')
    return out + data + b'\xff\xd9'


def bmp_bytes(w, h):
    """White 24-bit BMP."""
    stride = (3 * w + 3) & ~3
    pixels = (b'\xff' * (3 * w) + b'\x00' * (stride - 3 * w)) * h
    hdr = struct.pack('<IiiHHIIiiII', 40, w, h, 1, 24, 0, len(pixels), 2835, 2835, 0, 0)
    return b'BM' + struct.pack('<IHHI', 14 + len(hdr) + len(pixels), 0, 0, 54) + hdr + pixels


def ico_bytes(size=16):
    """White 32-bit icon, one BMP-coded image."""
    w = h = size
    xor = b'\xff\xff\xff\xff' * (w * h)
    and_stride = ((w + 31) // 32) * 4
    andmask = b'\x00' * (and_stride * h)
    bih = struct.pack('<IiiHHIIiiII', 40, w, 2 * h, 1, 32, 0, len(xor) + len(andmask), 0, 0, 0, 0)
    img = bih + xor + andmask
    return (struct.pack('<HHH', 0, 1, 1) +
            struct.pack('<BBBBHHII', w % 256, h % 256, 0, 0, 1, 32, len(img), 22) + img)


def gif_bytes(w, h):
    """White GIF (2-colour palette, LZW min code size 2)."""
    # one pixel index 0 repeated; emit clear code, then literal 0s, resetting
    # the table before it grows (codes stay 3 bits wide).
    n = w * h
    codes, width = [], 3
    codes.append(4)                         # clear
    count = 0
    for _ in range(n):
        codes.append(0)
        count += 1
        if count == 2:                      # table 6,7 used -> clear before 8
            codes.append(4)
            count = 0
    codes.append(5)                         # end
    acc = nbits = 0
    out = bytearray()
    for c in codes:
        acc |= c << nbits
        nbits += width
        while nbits >= 8:
            out.append(acc & 0xff)
            acc >>= 8
            nbits -= 8
    if nbits:
        out.append(acc & 0xff)
    blocks = b''.join(bytes([len(out[i:i + 255])]) + bytes(out[i:i + 255])
                      for i in range(0, len(out), 255)) + b'\x00'
    return (b'GIF89a' + struct.pack('<HHBBB', w, h, 0x80, 0, 0) + b'\xff\xff\xff\xff\xff\xff' +
            b'\x2c' + struct.pack('<HHHHB', 0, 0, w, h, 0) + b'\x02' + blocks + b'\x3b')


def wav_bytes():
    # A tenth of a second of silence: 8 kHz, 8-bit mono PCM.
    data = b'\x80' * 800
    return (b'RIFF' + struct.pack('<I', 36 + len(data)) + b'WAVEfmt ' +
            struct.pack('<IHHIIHH', 16, 1, 1, 8000, 8000, 1, 8) + b'data' + struct.pack('<I', len(data)) + data)


def image_bytes(name, w, h):
    ext = os.path.splitext(name)[1].lower()
    if ext == '.wav':
        return wav_bytes()
    if ext in ('.jpg', '.jpeg'):
        return jpeg_bytes(w, h)
    if ext == '.png':
        return png_bytes(w, h)
    if ext == '.bmp':
        return bmp_bytes(w, h)
    if ext == '.ico':
        return ico_bytes(16)
    if ext == '.gif':
        return gif_bytes(min(w, 16), min(h, 16))
    raise ValueError(name)

# --------------------------------------------------------------------------
# C# source scan


TOKEN = re.compile(r'''
    (?P<ws>\s+) | (?P<lc>//[^\n]*) | (?P<bc>/\*.*?(?:\*/|\Z))
  | (?P<vs>\$?@\$?"(?:[^"]|"")*")
  | (?P<rs>\$?"(?:[^"\\\n]|\\.)*")
  | (?P<ch>'(?:[^'\\\n]|\\.)*')
  | (?P<plus>\+(?![+=]))
  | (?P<other>[^\s"'@$+/]+|\S)
''', re.S | re.X)
ESCAPE = re.compile(r'\\(u[0-9A-Fa-f]{4}|x[0-9A-Fa-f]{1,4}|.)', re.S)
ESC = {'n': '\n', 't': '\t', 'r': '\r', '0': '\0', 'a': '\a', 'b': '\b', 'f': '\f', 'v': '\v'}


def unescape(body):
    def one(m):
        e = m.group(1)
        if e[0] in 'ux' and len(e) > 1:
            return chr(int(e[1:], 16))
        return ESC.get(e, e)
    return ESCAPE.sub(one, body)


def tokens(text):
    """Yields (kind, value, start) with kind 'str' (decoded literal),
    'plus', or 'other' (any other token)."""
    # blank out preprocessor lines (#region Parameter's setting), keeping offsets
    text = re.sub(r'(?m)^[ \t]*#[^\n]*', lambda m: ' ' * len(m.group(0)), text)
    for m in TOKEN.finditer(text):
        kind, tok = m.lastgroup, m.group(0)
        if kind in ('ws', 'lc', 'bc'):
            continue
        if kind == 'vs':
            pre = tok[:tok.index('"')]
            body = tok[len(pre) + 1:-1].replace('""', '"')
            yield ('other' if '$' in pre else 'str', body, m.start())
        elif kind == 'rs':
            if tok.startswith('$'):
                yield ('other', tok, m.start())
            else:
                yield ('str', unescape(tok[1:-1]), m.start())
        elif kind == 'plus':
            yield ('plus', '+', m.start())
        else:
            yield ('other', tok, m.start())


def chains(text):
    """Folded literal concatenations: yields (value, start, followed_by_expr)."""
    toks = list(tokens(text))
    k = 0
    while k < len(toks):
        kind, val, start = toks[k]
        if kind != 'str':
            k += 1
            continue
        value = val
        k += 1
        while (k + 1 < len(toks) and toks[k][0] == 'plus' and toks[k + 1][0] == 'str'):
            value += toks[k + 1][1]
            k += 2
        joined = k + 1 < len(toks) and toks[k][0] == 'plus'
        yield value, start, joined


def statement_before(text, pos):
    j = max(text.rfind(';', 0, pos), text.rfind('{', 0, pos), text.rfind('}', 0, pos))
    return text[j + 1:pos]


ASSIGN = re.compile(r'([A-Za-z_][\w.]*(?:\[[^\]]*\])?)\s*=(?!=)')


def is_background(stmt):
    m = ASSIGN.search(stmt)
    if not m:
        return False
    target = m.group(1)
    if target in ('BackgroundImage', 'this.BackgroundImage'):
        return True
    last = target.split('.')[-1].lower()
    return '.' not in target and ('bkg' in last or 'background' in last)


def is_copy_target(stmt):
    m = re.search(r'File\.(Copy|Move)\s*\(', stmt)
    return bool(m) and ',' in stmt[m.end():]


def norm(path):
    p = path.replace('\\', '/')
    while p.startswith('./'):
        p = p[2:]
    return re.sub('/+', '/', p)


IMAGE_FOLDER = re.compile(r'pictures|logo|images', re.I)
# "-C", "-B" and "-Hlp" pictures are whole pages kept in variables (imgTMC)
PAGE_NAME = re.compile(r'-(C|B|Hlp)\.[a-z]+$', re.I)
PATHLIKE = re.compile(r'(\.\\|[A-Za-z]:\\|TW-Pictures\\)')
# a folder + name join counts where the statement reads the picture
READS = re.compile(r'GetImage|FromFile|FromStream|new\s+Bitmap|File\.(Copy|Exists)\s*\(')


def statement_after(text, pos):
    j = text.find(';', pos)
    return text[pos:] if j < 0 else text[pos:j]


def scan(src):
    files = {}
    for root, _, names in os.walk(src):
        for nm in names:
            if nm.endswith('.cs'):
                with open(os.path.join(root, nm), encoding='utf-8-sig', errors='replace') as f:
                    files[os.path.join(root, nm)] = f.read()

    # the folder GetTlImgPath joins a non-"@" tool picture name to
    tlimg = []
    for text in files.values():
        m = re.search(r'\bstring\s+GetTlImgPath\s*\(', text)
        if m:
            body = text[m.end():m.end() + 2000]
            for value, pos, joined in chains(body):
                if joined and value.endswith('\\') and 'TW-Pictures' in value:
                    tlimg.append(norm(value))
    wanted = {}          # relative path -> (w, h)

    def add(path, big):
        size = BIG if big else SMALL
        old = wanted.get(path)
        wanted[path] = size if old is None or size == BIG else old

    for fn, text in files.items():
        bare, prefixes = [], set()
        calls_tlimg = 'GetTlImgPath' in text
        for value, pos, joined in chains(text):
            stmt = statement_before(text, pos)
            if joined and value.endswith('\\') and PATHLIKE.match(value) \
                    and IMAGE_FOLDER.search(value) and not is_copy_target(stmt) \
                    and READS.search(stmt + statement_after(text, pos)):
                prefixes.add(norm(value))
            if not value.lower().endswith(IMG_EXT) or '*' in value or joined:
                continue
            p = norm(value)
            name = p.rsplit('/', 1)[-1]
            if name.startswith('.') or p.startswith('/'):
                continue                       # ".jpg", "\SECMLOGcust.jpg": no folder
            if '/' in p or value.startswith('.\\'):
                add(p, is_background(stmt) or bool(PAGE_NAME.search(name)))
            else:
                bare.append(p)
        folders = sorted(prefixes) or (tlimg if calls_tlimg else [])
        for name in bare:
            for folder in folders:
                add(folder + name, False)
    return wanted, tlimg


def catalogue(script):
    """ID -> Pic of the ToolPic rows the database script inserts."""
    with open(script, encoding='utf-8') as f:
        text = f.read()
    pics = {}
    for m in re.finditer(r'INSERT INTO \[dbo\]\.\[ToolPic\] \(([^)]*)\) VALUES(.*?)(?=\nINSERT|\nGO)', text, re.S):
        cols = re.findall(r'\[(\w+)\]', m.group(1))
        for row in re.findall(r'\(([^()]*)\)', m.group(2)):
            vals = dict(zip(cols, (v.replace("''", "'") for v in re.findall(r"'((?:[^']|'')*)'", row))))
            pics[vals['ID']] = vals.get('Pic', '')
    return pics


def main(argv):
    here = os.path.dirname(os.path.abspath(__file__))
    src = os.path.join(here, '..', '..', '001_CaldeVo', 'src')
    args, run, listing, force = list(argv), None, False, False
    while args:
        a = args.pop(0)
        if a == '--src':
            src = args.pop(0)
        elif a == '--list':
            listing = True
        elif a == '--force':
            force = True
        elif run is None:
            run = a
        else:
            sys.exit(__doc__)
    if run is None and not listing:
        sys.exit(__doc__)
    wanted, tlimg = scan(src)
    for name in VENDOR_LOGOS:
        wanted.setdefault(name, SMALL)
    pics = catalogue(os.path.join(here, '..', '..', '001_CaldeVo', 'Database', 'TWTlPicsdb.sql'))
    for pid, pic in pics.items():
        if pid == '0' or any(other.startswith(pid + '_') for other in pics):
            wanted[TOOL_PAGES + pic] = BIG
        elif pic:
            for folder in tlimg:
                wanted.setdefault(folder + pic, SMALL)
    made = kept = 0
    cache = {}
    for rel, (w, h) in sorted(wanted.items()):
        if listing:
            print('%dx%d\t%s' % (w, h, rel))
            continue
        dest = os.path.join(run, rel)
        if os.path.exists(dest) and not force:
            kept += 1
            continue
        os.makedirs(os.path.dirname(dest), exist_ok=True)
        key = (os.path.splitext(rel)[1].lower(), w, h)
        if key not in cache:
            cache[key] = image_bytes(rel, w, h)
        with open(dest, 'wb') as f:
            f.write(cache[key])
        made += 1
    if not listing:
        print('placeholders: %d written, %d already present, in %s' % (made, kept, run))


if __name__ == '__main__':
    main(sys.argv[1:])
