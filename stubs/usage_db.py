#!/usr/bin/env python3
"""Stand-in for the usage database (SQL Server), which can't be had here.

Speaks just enough TDS 7.4 on 127.0.0.1 for the framework's SqlClient to log in without
encryption, and runs DataClassDataContext's lookup, insert, update and transaction on a SQLite
file made from 001_ImageAutoRotate/src/UsersUsages.sql. Each statement is printed with its
values. Usage: python3 stubs/usage_db.py [port] [file]
(default 14330 and UsersUsages.sqlite in the temp directory)
"""
import datetime
import os
import re
import socket
import sqlite3
import struct
import sys
import tempfile
import threading

SQL_BATCH, RPC, TABULAR, TRANSACTION, LOGIN7, PRELOGIN = 0x01, 0x03, 0x04, 0x0E, 0x10, 0x12


def packet(kind, payload):
    """One reply; a reply larger than a 4096-byte packet is never needed here."""
    return struct.pack(">BBHHBB", kind, 0x01, len(payload) + 8, 0, 1, 0) + payload


def read_message(conn):
    """The payload of one client message, which may span several packets."""
    data, kind = b"", None
    while True:
        header = conn.recv(8, socket.MSG_WAITALL)
        if len(header) < 8:
            return None, None
        kind, status, length = struct.unpack(">BBH", header[:4])
        body = conn.recv(length - 8, socket.MSG_WAITALL) if length > 8 else b""
        data += body
        if status & 0x01:
            return kind, data


def b_varchar(text):
    raw = text.encode("utf-16-le")
    return bytes([len(text)]) + raw


def env_change(kind, new, old=b""):
    body = bytes([kind]) + new + old
    return b"\xE3" + struct.pack("<H", len(body)) + body


def done(rows=None, more=False):
    status = (0x10 if rows is not None else 0) | (0x01 if more else 0)
    return b"\xFD" + struct.pack("<HHQ", status, 0, rows or 0)


def prelogin_reply():
    options = [(0x00, bytes([15, 0, 0x07, 0xD0, 0, 0])), (0x01, b"\x02"), (0x02, b"\x00"), (0x04, b"\x00")]
    offset = len(options) * 5 + 1
    head, data = b"", b""
    for token, value in options:
        head += struct.pack(">BHH", token, offset + len(data), len(value))
        data += value
    return head + b"\xFF" + data


def login_reply():
    ack = b"\x01" + bytes([0x74, 0x00, 0x00, 0x04]) + b_varchar("usage stand-in") + bytes([15, 0, 0x07, 0xD0])
    return (env_change(1, b_varchar("ImageAutoRotator"), b_varchar("master"))
            + env_change(4, b_varchar("4096"), b_varchar("4096"))
            + env_change(7, b"\x05" + bytes([0x09, 0x04, 0xD0, 0x00, 0x34]), b"\x00")
            + b"\xAD" + struct.pack("<H", len(ack)) + ack
            + done())


def skip_headers(data):
    """ALL_HEADERS comes first in batch, RPC and transaction requests."""
    return data[struct.unpack("<I", data[:4])[0]:]


EPOCH = datetime.datetime(1900, 1, 1)


def read_value(body, pos):
    """One TYPE_INFO and its value, as sent in an RPC parameter; returns (value, next position)."""
    kind = body[pos]
    if kind in (0xE7, 0xEF):
        max_length = struct.unpack("<H", body[pos + 1:pos + 3])[0]
        pos += 3 + 5
        if max_length != 0xFFFF:
            length = struct.unpack("<H", body[pos:pos + 2])[0]
            if length == 0xFFFF:
                return None, pos + 2
            return body[pos + 2:pos + 2 + length].decode("utf-16-le"), pos + 2 + length
        if struct.unpack("<Q", body[pos:pos + 8])[0] == 0xFFFFFFFFFFFFFFFF:
            return None, pos + 8
        pos += 8
        text = b""
        while True:
            chunk = struct.unpack("<I", body[pos:pos + 4])[0]
            if chunk == 0:
                return text.decode("utf-16-le"), pos + 4
            text += body[pos + 4:pos + 4 + chunk]
            pos += 4 + chunk
    if kind in (0x26, 0x68, 0x6F):
        length = body[pos + 2]
        raw = body[pos + 3:pos + 3 + length]
        pos += 3 + length
        if length == 0:
            return None, pos
        if kind == 0x6F:
            days, ticks = struct.unpack("<iI", raw)
            moment = EPOCH + datetime.timedelta(days=days, milliseconds=(ticks * 10 + 1) // 3)
            return moment.strftime("%Y-%m-%d %H:%M:%S.%f")[:-3], pos
        return int.from_bytes(raw, "little", signed=True), pos
    raise ValueError("parameter type 0x%02X is not served" % kind)


def rpc_request(data):
    """The statement of an sp_executesql call and its values by name (@p0 -> p0)."""
    body = skip_headers(data)
    pos = 4 if body[:2] == b"\xFF\xFF" else 2 + 2 * struct.unpack("<H", body[:2])[0]
    pos += 2
    values = []
    while pos < len(body):
        name = body[pos + 1:pos + 1 + 2 * body[pos]].decode("utf-16-le")
        value, pos = read_value(body, pos + 1 + 2 * body[pos] + 1)
        values.append((name, value))
    parameters = {name[1:]: value for name, value in values[2:]}
    return values[0][1], parameters


def column(name, declared, not_null):
    """COLMETADATA for one column of the table, by its declared type."""
    flags = struct.pack("<IH", 0, 0 if not_null else 1)
    if declared.startswith("NVARCHAR"):
        size = int(re.search(r"\d+", declared).group())
        info = b"\xE7" + struct.pack("<H", size * 2) + bytes([0x09, 0x04, 0xD0, 0x00, 0x34])
    else:
        info = {"DATETIME": b"\x6F\x08", "INT": b"\x26\x04", "BIT": b"\x68\x01"}[declared]
    return flags + info + b_varchar(name)


def cell(declared, value):
    """One value of a row, in its column's type."""
    if declared.startswith("NVARCHAR"):
        if value is None:
            return b"\xFF\xFF"
        raw = value.encode("utf-16-le")
        return struct.pack("<H", len(raw)) + raw
    if value is None:
        return b"\x00"
    if declared == "DATETIME":
        moment = datetime.datetime.strptime(value, "%Y-%m-%d %H:%M:%S.%f") - EPOCH
        milliseconds = moment.seconds * 1000 + moment.microseconds // 1000
        return b"\x08" + struct.pack("<iI", moment.days, (milliseconds * 3 + 5) // 10)
    if declared == "INT":
        return b"\x04" + struct.pack("<i", value)
    return b"\x01" + bytes([value])


def statement_reply(db, statement, parameters):
    print("SQL:", " ".join(statement.split()), parameters, flush=True)
    top = re.match(r"\s*SELECT\s+TOP\s*\((\d+)\)", statement, re.I)
    if top:
        statement = "SELECT" + statement[top.end():] + " LIMIT " + top.group(1)
    cursor = db.execute(statement, parameters)
    if cursor.description is None:
        return done(cursor.rowcount)
    types = {row[1]: (row[2].upper(), row[3]) for row in db.execute("PRAGMA dbo.table_info(UsersUsages)")}
    names = [entry[0] for entry in cursor.description]
    reply = b"\x81" + struct.pack("<H", len(names)) + b"".join(column(n, *types[n]) for n in names)
    rows = cursor.fetchall()
    for row in rows:
        reply += b"\xD1" + b"".join(cell(types[n][0], v) for n, v in zip(names, row))
    return reply + done(len(rows))


def open_database(path):
    """The rows live in the file attached as dbo, so [dbo].[UsersUsages] stands as written."""
    db = sqlite3.connect(":memory:", isolation_level=None)
    db.execute("ATTACH DATABASE ? AS dbo", (path,))
    if not db.execute("SELECT 1 FROM dbo.sqlite_master WHERE name = 'UsersUsages'").fetchone():
        with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "001_ImageAutoRotate", "src", "UsersUsages.sql")) as schema:
            db.executescript(schema.read())
    return db


def serve(conn, path):
    descriptor = struct.pack("<Q", threading.get_ident() & 0xFFFFFFFF)
    db = open_database(path)
    with conn, db:
        while True:
            kind, data = read_message(conn)
            if kind is None:
                return
            if kind == PRELOGIN:
                reply = prelogin_reply()
            elif kind == LOGIN7:
                print("login", flush=True)
                reply = login_reply()
            elif kind == SQL_BATCH:
                reply = statement_reply(db, skip_headers(data).decode("utf-16-le"), {})
            elif kind == RPC:
                reply = statement_reply(db, *rpc_request(data))
            elif kind == TRANSACTION:
                request = struct.unpack("<H", skip_headers(data)[:2])[0]
                names = {5: "begin", 7: "commit", 8: "rollback"}
                print("transaction", names.get(request, request), flush=True)
                if request == 5:
                    db.execute("BEGIN")
                    reply = env_change(8, b"\x08" + descriptor, b"\x00") + done()
                else:
                    db.execute("COMMIT" if request == 7 else "ROLLBACK")
                    reply = env_change(9 if request == 7 else 10, b"\x00", b"\x08" + descriptor) + done()
            else:
                reply = done()
            conn.sendall(packet(TABULAR, reply))


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 14330
    path = sys.argv[2] if len(sys.argv) > 2 else os.path.join(tempfile.gettempdir(), "UsersUsages.sqlite")
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen()
    open_database(path).close()
    print("usage database stand-in on 127.0.0.1:%d, rows in %s" % (port, path), flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(conn, path), daemon=True).start()


if __name__ == "__main__":
    main()
