-- Sample exchanges: the directions of the social office's payments, the social charges of May 2024 read from its SZN
-- file and booked for accounts 1 and 2, the teachers' file of May 2024, a bank's file of autopays.
INSERT INTO public.social_payment_ways (socialpaymentwayid, name, socialpaymentwaytypeid, code) VALUES
  (2801, 'Энский филиал', 1, 35), (2802, 'Выплата на руки', 2, 0), (2803, 'Прекращено', 4, 0);
SELECT setval('public.social_payment_ways_socialpaymentwayid_seq', (SELECT max(socialpaymentwayid) FROM public.social_payment_ways));
