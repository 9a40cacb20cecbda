# Stand-in for SQL Server: accepts TDS logins on localhost:1433, holds them open, runs no queries.
import socket, struct

def read(c):
    c.recv(struct.unpack('>H', c.recv(8)[2:4])[0] - 8, socket.MSG_WAITALL)

def send(c, data):
    c.sendall(struct.pack('>BBHHBB', 4, 1, len(data) + 8, 0, 1, 0) + data)

ack = b'\x01\x74\0\0\x04\x04' + 'stub'.encode('utf-16-le') + bytes(4)
server = socket.create_server(('localhost', 1433))
held = []
while True:
    c = server.accept()[0]
    read(c)
    send(c, b'\0\0\x0b\0\x06\x01\0\x11\0\x01\xff' + bytes(6) + b'\x02')
    read(c)
    send(c, b'\xad' + struct.pack('<H', len(ack)) + ack + b'\xfd' + bytes(12))
    held.append(c)
    print('Login', len(held), flush=True)
