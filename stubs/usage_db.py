#!/usr/bin/env python3
"""Stand-in for the usage database (SQL Server), which can't be had here.

Speaks just enough TDS 7.4 on 127.0.0.1 for the framework's SqlClient to log in without
encryption and for DataClassDataContext's lookup, insert, update and transaction to complete.
It stores nothing: a query gets no row, any other statement one row affected. Each statement
is printed. Usage: python3 stubs/usage_db.py [port]   (default 14330)
"""
import socket
import struct
import sys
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


def rpc_statement(data):
    """The statement of an sp_executesql call: its first parameter, an NVARCHAR."""
    body = skip_headers(data)
    pos = 4 if body[:2] == b"\xFF\xFF" else 2 + 2 * struct.unpack("<H", body[:2])[0]
    pos += 2
    pos += 1 + 2 * body[pos] + 1
    kind = body[pos]
    if kind not in (0xE7, 0xEF):
        return ""
    max_length = struct.unpack("<H", body[pos + 1:pos + 3])[0]
    pos += 3 + 5
    if max_length != 0xFFFF:
        length = struct.unpack("<H", body[pos:pos + 2])[0]
        return body[pos + 2:pos + 2 + length].decode("utf-16-le")
    pos += 8
    text = b""
    while True:
        chunk = struct.unpack("<I", body[pos:pos + 4])[0]
        if chunk == 0:
            return text.decode("utf-16-le")
        text += body[pos + 4:pos + 4 + chunk]
        pos += 4 + chunk


def statement_reply(statement):
    print("SQL:", " ".join(statement.split()), flush=True)
    if statement.lstrip().upper().startswith("SELECT"):
        return done(0)
    return done(1)


def serve(conn):
    descriptor = struct.pack("<Q", threading.get_ident() & 0xFFFFFFFF)
    with conn:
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
                reply = statement_reply(skip_headers(data).decode("utf-16-le"))
            elif kind == RPC:
                reply = statement_reply(rpc_statement(data))
            elif kind == TRANSACTION:
                request = struct.unpack("<H", skip_headers(data)[:2])[0]
                names = {5: "begin", 7: "commit", 8: "rollback"}
                print("transaction", names.get(request, request), flush=True)
                if request == 5:
                    reply = env_change(8, b"\x08" + descriptor, b"\x00") + done()
                else:
                    reply = env_change(9 if request == 7 else 10, b"\x00", b"\x08" + descriptor) + done()
            else:
                reply = done()
            conn.sendall(packet(TABULAR, reply))


def main():
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 14330
    server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen()
    print("usage database stand-in on 127.0.0.1:%d" % port, flush=True)
    while True:
        conn, _ = server.accept()
        threading.Thread(target=serve, args=(conn,), daemon=True).start()


if __name__ == "__main__":
    main()
