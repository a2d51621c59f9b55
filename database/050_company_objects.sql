-- The company's own objects (boiler houses, wells, walking routes, address groups …) by their types, as BillingCenterModule's
-- AddressObjectService reads them through Infrastructure.Interface's CompanyObjectType and CompanyObject. Arguments arrive by position.
-- The types that Infrastructure.Interface's CompanyObjectType names by id.
CREATE TABLE public.company_object_types (
  companyobjecttypeid bigint PRIMARY KEY,
  name text NOT NULL,
  note text NOT NULL DEFAULT '',
  isinsider boolean NOT NULL DEFAULT false
);
-- The company's own kinds (isinsider) group addresses in the address group pickers; the others are outside
-- organisations.
INSERT INTO public.company_object_types (companyobjecttypeid, name, isinsider) VALUES
  (2, 'Скважины', true), (4, 'Котельные', true), (7, 'Группы адресов для отчетов', true), (8, 'Маршруты обхода', true),
  (9, 'Обходные листы', true), (11, 'Муниципальные образования', true), (30, 'Управляющие компании', false);

-- An object: its full name (its id: "<type>, <heat region's composite name>, <name>", as Infrastructure.Interface's CompanyObject reads
-- it), its type, the heat region it serves and its own name.
CREATE TABLE public.company_objects (
  companyobjectid text PRIMARY KEY,
  companyobjecttypeid bigint NOT NULL REFERENCES public.company_object_types,
  sourceid bigint REFERENCES settings.heat_regions,
  level_last text NOT NULL
);

CREATE FUNCTION public.getcompanyobjecttypes()
  RETURNS SETOF public.company_object_types LANGUAGE sql STABLE AS
$$ SELECT * FROM public.company_object_types ORDER BY companyobjecttypeid $$;

-- The objects of a type; a heat region id of -1 asks for those of every region.
CREATE FUNCTION public.getcompanyobjectbytype(p_companyobjecttypeid bigint, _sourceid bigint)
  RETURNS TABLE (companyobjectid text, companyobjecttypeid bigint, sourceid bigint, companyobjectid_text text, level_last text)
  LANGUAGE sql STABLE AS
$$ SELECT o.companyobjectid, o.companyobjecttypeid, o.sourceid, o.companyobjectid, o.level_last FROM public.company_objects o
   WHERE o.companyobjecttypeid = $1 AND ($2 = -1 OR o.sourceid = $2) ORDER BY o.companyobjectid $$;
