#!/usr/bin/env python3
"""Stand-in for the customers' web portal (personal cabinets) that CounterRegistrationImportView asks for the counter
readings the customers entered (setting CustomerPortalBaseUrl): a small HTTP server on this machine.

POST /api/add_counter_registration/ enters a reading as a customer does in the cabinet: a JSON object with the billing
database, the account's number and id, the counter's id, the value and the date; it answers the stored reading with
its id. POST /api/get_counter_registrations/ answers, as ServiceStack's JSON client reads it, the readings entered for
the database and month asked ({"database": …, "month": "MM-yyyy"}), as a JSON list of objects with the fields
account_full_number, account_id, counter_registration_id, counter_id, value, date and result. The readings are kept in
a SQLite file (--data), emptied at each start; --sample enters the readings of a JSON file (a list of such objects).

    python3 portal.py [--port 5491] [--data /tmp/prometheus-portal.sqlite] [--sample sample.json]
"""
import argparse
import json
import os
import sqlite3
import threading
from datetime import datetime
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

lock = threading.Lock()
db = None


def open_store(path):
    if os.path.exists(path):
        os.remove(path)
    store = sqlite3.connect(path, check_same_thread=False)
    store.execute('CREATE TABLE readings (id INTEGER PRIMARY KEY AUTOINCREMENT, database TEXT NOT NULL, '
                  'account_full_number TEXT NOT NULL, account_id INTEGER NOT NULL, counter_id INTEGER NOT NULL, '
                  'value TEXT NOT NULL, date TEXT NOT NULL)')
    return store


def reading(row):
    return {'account_full_number': row[1], 'account_id': row[2], 'counter_registration_id': row[0],
            'counter_id': row[3], 'value': float(row[4]), 'date': row[5] + 'T00:00:00', 'result': ''}


def add(request):
    date = datetime.strptime(str(request['date'])[:10], '%Y-%m-%d').date()
    value = float(request['value'])
    if value < 0:
        raise ValueError('the value is below zero')
    with lock:
        cursor = db.execute('INSERT INTO readings (database, account_full_number, account_id, counter_id, value, date) '
                            'VALUES (?, ?, ?, ?, ?, ?)',
                            (request['database'], str(request['account_full_number']), int(request['account_id']),
                             int(request['counter_id']), repr(value), date.isoformat()))
        db.commit()
        row = db.execute('SELECT id, account_full_number, account_id, counter_id, value, date FROM readings WHERE id = ?',
                         (cursor.lastrowid,)).fetchone()
    return reading(row)


def get(request):
    month = datetime.strptime(request['month'], '%m-%Y')
    with lock:
        rows = db.execute('SELECT id, account_full_number, account_id, counter_id, value, date FROM readings '
                          'WHERE database = ? AND substr(date, 1, 7) = ? ORDER BY id',
                          (request['database'], month.strftime('%Y-%m'))).fetchall()
    return [reading(row) for row in rows]


class Handler(BaseHTTPRequestHandler):
    routes = {'/api/add_counter_registration/': add, '/api/get_counter_registrations/': get}

    def do_POST(self):
        route = self.routes.get(self.path.split('?')[0])
        if route is None:
            return self.answer(404, {'error': 'no such request: ' + self.path})
        try:
            request = json.loads(self.rfile.read(int(self.headers.get('Content-Length', 0))) or b'{}')
            return self.answer(200, route(request))
        except (KeyError, ValueError, TypeError) as error:
            return self.answer(400, {'error': 'bad request: %s' % error})

    def answer(self, status, body):
        data = json.dumps(body, ensure_ascii=False).encode('utf-8')
        self.send_response(status)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, *args):
        pass


if __name__ == '__main__':
    parser = argparse.ArgumentParser()
    parser.add_argument('--port', type=int, default=5491)
    parser.add_argument('--data', default='/tmp/prometheus-portal.sqlite')
    parser.add_argument('--sample')
    options = parser.parse_args()
    db = open_store(options.data)
    if options.sample:
        with open(options.sample, encoding='utf-8') as sample:
            for entered in json.load(sample):
                add(entered)
    ThreadingHTTPServer(('127.0.0.1', options.port), Handler).serve_forever()
