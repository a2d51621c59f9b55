-- The services that charges are made for (BillingCenterModule's ServiceService, read through Infrastructure.Interface's Service.GetObjFromDataReader),
-- with a few sample rows: flat and house services, one no longer in use.
CREATE TABLE public.services (
  service_id bigserial PRIMARY KEY,
  name text NOT NULL,
  unitid bigint NOT NULL DEFAULT 1,
  service_unit text,
  quota_unit text,
  rate_unit text,
  isquotaperperson boolean NOT NULL DEFAULT false,
  quantityfromserviceid bigint REFERENCES public.services,
  ishouseservice boolean NOT NULL DEFAULT false,
  sbcode text NOT NULL DEFAULT '',
  sbcode2013 text NOT NULL DEFAULT '',
  pbcode text NOT NULL DEFAULT '',
  is_obsolete boolean NOT NULL DEFAULT false,
  is_computable boolean NOT NULL DEFAULT true,
  is_animal boolean NOT NULL DEFAULT false,
  is_virtual boolean NOT NULL DEFAULT false,
  is_cool_water boolean NOT NULL DEFAULT false,
  is_counter_installation boolean NOT NULL DEFAULT false,
  can_mount_odpu boolean NOT NULL DEFAULT false,
  is_electro boolean NOT NULL DEFAULT false,
  is_higher_quota_permit boolean NOT NULL DEFAULT false
);

-- Services by kind: _ishouseservice true gives house services, false flat services, null both;
-- _is_used true leaves out the services no longer in use.
CREATE FUNCTION public.get_services(_is_used boolean, _ishouseservice boolean) RETURNS SETOF public.services AS $$
  SELECT * FROM public.services
  WHERE (_ishouseservice IS NULL OR ishouseservice = _ishouseservice)
    AND NOT (_is_used AND is_obsolete)
  ORDER BY name;
$$ LANGUAGE sql STABLE;

-- Ids as Infrastructure.Interface's Service names them (1 heating, 3 cold water, 9 hot water, 50 sewage); the others are free.
INSERT INTO public.services (service_id, name, service_unit, quota_unit, rate_unit, isquotaperperson, ishouseservice, is_obsolete, can_mount_odpu, is_cool_water, is_electro) VALUES
  (1, 'Отопление', 'Гкал', 'Гкал/м2', 'руб./Гкал', false, false, false, true, false, false),
  (3, 'Холодное водоснабжение', 'м3', 'м3/чел.', 'руб./м3', true, false, false, true, true, false),
  (9, 'Горячее водоснабжение', 'м3', 'м3/чел.', 'руб./м3', true, false, false, true, false, false),
  (50, 'Водоотведение', 'м3', 'м3/чел.', 'руб./м3', true, false, false, false, false, false),
  (60, 'Электроснабжение', 'кВт*ч', 'кВт*ч/чел.', 'руб./кВт*ч', true, false, false, true, false, true),
  (70, 'Содержание общего имущества', 'м2', NULL, 'руб./м2', false, true, false, false, false, false),
  (80, 'Радиоточка', 'шт.', NULL, 'руб./шт.', false, false, true, false, false, false);
SELECT setval('public.services_service_id_seq', 80);
