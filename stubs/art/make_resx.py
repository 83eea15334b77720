#!/usr/bin/env python3
"""Writes the .resx files the forms' designer code reads (blank pictures).

Usage: make_resx.py [--src DIR] [--check]

For every .cs file under 001_CaldeVo/src that makes a
ComponentResourceManager(typeof(X)), writes X.resx next to X.cs with exactly
the keys read through that manager: resources.GetObject("k") cast to Icon
-> a blank 16x16 icon, cast to Image -> a blank 16x16 PNG bitmap, and
resources.GetString("k") -> an empty string. Pictures are stored the standard
resx way (type System.Drawing.Icon / System.Drawing.Bitmap, mimetype
application/x-microsoft.net.object.bytearray.base64). --check only reports
which files differ. The build embeds them as CaldeVo.<namespace>.<X>.resources
(EmbeddedResourceUseDependentUponConvention) through System.Resources.Extensions.
"""
import base64
import os
import re
import sys

sys.dont_write_bytecode = True
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
import make_placeholders as mp  # noqa: E402  (image writers)

HEAD = '''<?xml version="1.0" encoding="utf-8"?>
<root>
  <xsd:schema id="root" xmlns="" xmlns:xsd="http://www.w3.org/2001/XMLSchema" xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">
    <xsd:import namespace="http://www.w3.org/XML/1998/namespace" />
    <xsd:element name="root" msdata:IsDataSet="true">
      <xsd:complexType>
        <xsd:choice maxOccurs="unbounded">
          <xsd:element name="metadata">
            <xsd:complexType>
              <xsd:sequence>
                <xsd:element name="value" type="xsd:string" minOccurs="0" />
              </xsd:sequence>
              <xsd:attribute name="name" use="required" type="xsd:string" />
              <xsd:attribute name="type" type="xsd:string" />
              <xsd:attribute name="mimetype" type="xsd:string" />
              <xsd:attribute ref="xml:space" />
            </xsd:complexType>
          </xsd:element>
          <xsd:element name="assembly">
            <xsd:complexType>
              <xsd:attribute name="alias" type="xsd:string" />
              <xsd:attribute name="name" type="xsd:string" />
            </xsd:complexType>
          </xsd:element>
          <xsd:element name="data">
            <xsd:complexType>
              <xsd:sequence>
                <xsd:element name="value" type="xsd:string" minOccurs="0" msdata:Ordinal="1" />
                <xsd:element name="comment" type="xsd:string" minOccurs="0" msdata:Ordinal="2" />
              </xsd:sequence>
              <xsd:attribute name="name" type="xsd:string" use="required" msdata:Ordinal="1" />
              <xsd:attribute name="type" type="xsd:string" msdata:Ordinal="3" />
              <xsd:attribute name="mimetype" type="xsd:string" msdata:Ordinal="4" />
              <xsd:attribute ref="xml:space" />
            </xsd:complexType>
          </xsd:element>
          <xsd:element name="resheader">
            <xsd:complexType>
              <xsd:sequence>
                <xsd:element name="value" type="xsd:string" minOccurs="0" msdata:Ordinal="1" />
              </xsd:sequence>
              <xsd:attribute name="name" type="xsd:string" use="required" />
            </xsd:complexType>
          </xsd:element>
        </xsd:choice>
      </xsd:complexType>
    </xsd:element>
  </xsd:schema>
  <resheader name="resmimetype">
    <value>text/microsoft-resx</value>
  </resheader>
  <resheader name="version">
    <value>2.0</value>
  </resheader>
  <resheader name="reader">
    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
  <resheader name="writer">
    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>
  </resheader>
'''

def b64(data, indent='        '):
    s = base64.b64encode(data).decode()
    lines = [s[i:i + 80] for i in range(0, len(s), 80)]
    return '\n' + '\n'.join(indent + l for l in lines) + '\n'

def resx(entries):
    """entries: list of (key, kind) with kind 'icon' | 'image' | 'string'."""
    out = [HEAD]
    if any(k != 'string' for _, k in entries):
        out.append('  <assembly alias="System.Drawing" name="System.Drawing, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a" />\n')
    for key, kind in entries:
        if kind == 'icon':
            out.append('  <data name="%s" type="System.Drawing.Icon, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64">\n    <value>%s    </value>\n  </data>\n' % (key, b64(mp.ico_bytes(16))))
        elif kind == 'image':
            out.append('  <data name="%s" type="System.Drawing.Bitmap, System.Drawing" mimetype="application/x-microsoft.net.object.bytearray.base64">\n    <value>%s    </value>\n  </data>\n' % (key, b64(mp.png_bytes(16, 16))))
        else:
            out.append('  <data name="%s" xml:space="preserve">\n    <value />\n  </data>\n' % key)
    out.append('</root>')
    return ''.join(out)


MANAGER = re.compile(r'ComponentResourceManager\s*\(\s*typeof\s*\(\s*([\w.]+)\s*\)\s*\)')
READ = re.compile(r'\(\s*(?:System\.Drawing\.)?(Icon|Image|Bitmap)\s*\)\s*\(\s*resources\.GetObject\("([^"]+)"\)'
                  r'|resources\.GetString\("([^"]+)"\)')


def forms(src):
    """{class name: (folder, [(key, kind)])}"""
    found = {}
    for root, _, names in os.walk(src):
        for nm in sorted(names):
            if not nm.endswith('.cs'):
                continue
            text = open(os.path.join(root, nm), encoding='utf-8-sig', errors='replace').read()
            m = MANAGER.search(text)
            if not m:
                continue
            cls = m.group(1).split('.')[-1]
            folder, keys = found.setdefault(cls, (root, []))
            for r in READ.finditer(text):
                if r.group(3):
                    entry = (r.group(3), 'string')
                else:
                    entry = (r.group(2), 'icon' if r.group(1) == 'Icon' else 'image')
                if entry not in keys:
                    keys.append(entry)
    return found


def main(argv):
    here = os.path.dirname(os.path.abspath(__file__))
    src = os.path.join(here, '..', '..', '001_CaldeVo', 'src')
    check = '--check' in argv
    if '--src' in argv:
        src = argv[argv.index('--src') + 1]
    for cls, (folder, keys) in sorted(forms(src).items()):
        if not keys:
            continue                      # makes a manager but reads nothing
        path = os.path.join(folder, cls + '.resx')
        if not os.path.exists(os.path.join(folder, cls + '.cs')):
            print('warning: no %s.cs beside %s' % (cls, path))
        text = resx(keys).replace('\n', '\r\n')
        old = open(path, 'rb').read().decode('utf-8') if os.path.exists(path) else None
        if old == text:
            continue
        print('%s %s (%s)' % ('differs' if check else 'wrote', os.path.relpath(path, src), ', '.join(k for k, _ in keys)))
        if not check:
            with open(path, 'wb') as f:
                f.write(text.encode('utf-8'))


if __name__ == '__main__':
    main(sys.argv[1:])
