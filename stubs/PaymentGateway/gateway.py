#!/usr/bin/env python3
"""Stand-in for the payment gateway to the fiscal data operator (setting PaymentGatewayBaseUrl): a small HTTP server
on this machine that answers the two requests of the payment register screen as ServiceStack's JSON client sends
them (POST /json/reply/<request type>).

ProcessPaymentPackage takes a package of receipts: each receipt whose items add up to its payments, whose items'
sums are their prices times their quantities and whose buyer has an e-mail is queued for registration under a new
operation id (status Wait); another one is refused (status Error, no operation id) with the reason.
GetSellOperationStatus answers the status of the operations asked: a queued receipt is registered on the first
request after it was queued (status Success, with its fiscal numbers); an unknown operation is an Error.
Operations are kept in memory while the server runs.

    python3 gateway.py [--port 5480]
"""
import argparse
import datetime
import itertools
import json
import threading
import uuid
from decimal import Decimal
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer

EMPTY = '00000000-0000-0000-0000-000000000000'
operations = {}
lock = threading.Lock()
document_numbers = itertools.count(1)


def money(value):
    return Decimal(str(value or 0)).quantize(Decimal('0.01'))


def refusal(receipt):
    """Why the receipt cannot be registered, or None."""
    items = receipt.get('Items') or []
    if not items:
        return 'Чек не содержит позиций'
    for item in items:
        if money(item.get('Price')) * Decimal(str(item.get('Quantity') or 0)) != money(item.get('Sum')):
            return 'Сумма позиции «%s» не равна цене, умноженной на количество' % item.get('Name', '')
    total = sum(money(item.get('Sum')) for item in items)
    paid = sum(money(payment.get('Sum')) for payment in receipt.get('Payments') or [])
    if total != paid:
        return 'Сумма позиций %s не равна сумме оплат %s' % (total, paid)
    if '@' not in ((receipt.get('Client') or {}).get('Email') or ''):
        return 'Не указан e-mail покупателя'
    return None


def response(operation):
    return {'Key': str(uuid.uuid4()), 'PrometheusKey': operation['PrometheusKey'], 'OperationUuid': operation['OperationUuid'],
            'Status': operation['Status'], 'Message': operation['Message'], 'Payload': operation.get('Payload')}


def process_payment_package(request):
    receipts = request.get('Receipts') or []
    if not receipts:
        return {'Message': 'Пакет не содержит чеков', 'SellsResponses': []}
    answers = []
    for receipt in receipts:
        reason = refusal(receipt)
        operation = {'PrometheusKey': receipt.get('PrometheusKey', ''), 'OperationUuid': EMPTY if reason else str(uuid.uuid4()),
                     'Status': 'Error' if reason else 'Wait', 'Message': reason or 'Чек поставлен в очередь на регистрацию',
                     'Total': float(sum(money(item.get('Sum')) for item in receipt.get('Items') or [])),
                     'HeatRegion': request.get('ClientHeatRegionName', '')}
        if not reason:
            with lock:
                operations[operation['OperationUuid']] = operation
        answers.append(response(operation))
    return {'Message': '', 'SellsResponses': answers}


def get_sell_operation_status(request):
    answers = []
    for asked in request.get('OperationIds') or []:
        key = str(uuid.UUID(asked.get('OperationUuid') or EMPTY))
        with lock:
            operation = operations.get(key)
            if operation and operation['Status'] == 'Wait':
                number = next(document_numbers)
                operation.update(Status='Success', Message='Чек зарегистрирован', Payload={
                    'Total': operation['Total'], 'FiscalDocumentNumber': number, 'FiscalReceiptNumber': number, 'ShiftNumber': 1,
                    'FnNumber': '9999078900000001', 'ReceiptDatetime': datetime.datetime.now().strftime('%d.%m.%Y %H:%M:%S'),
                    'EcrRegistrationNumber': '0000000001000001', 'FnsSite': 'www.nalog.gov.ru'})
        if operation is None:
            operation = {'PrometheusKey': asked.get('PrometheusKey', ''), 'OperationUuid': key, 'Status': 'Error',
                         'Message': 'Операция не найдена'}
        answers.append(response(operation))
    return {'Message': '', 'SellsResponses': answers}


ROUTES = {'/json/reply/ProcessPaymentPackage': process_payment_package,
          '/json/reply/GetSellOperationStatus': get_sell_operation_status}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        route = ROUTES.get(self.path.split('?')[0])
        if route is None:
            self.send_error(404)
            return
        try:
            request = json.loads(self.rfile.read(int(self.headers.get('Content-Length') or 0)) or b'{}')
            body = json.dumps(route(request), ensure_ascii=False).encode('utf-8')
        except (ValueError, TypeError, AttributeError) as error:
            self.send_error(400, str(error))
            return
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == '__main__':
    parser = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    parser.add_argument('--port', type=int, default=5480)
    arguments = parser.parse_args()
    ThreadingHTTPServer(('127.0.0.1', arguments.port), Handler).serve_forever()
