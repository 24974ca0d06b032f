-- Database P543 in its plainest working form, as PostgreSQL runs it behind the SQL Server stand-in.
CREATE TABLE IF NOT EXISTS sootv (schet varchar(20) PRIMARY KEY, statya varchar(100) NOT NULL);
CREATE TABLE IF NOT EXISTS provodki (data date NOT NULL, schet varchar(20) NOT NULL, kontrakt varchar(50), summa numeric(18,2) NOT NULL);
CREATE TABLE IF NOT EXISTS xml_log (id serial PRIMARY KEY, msg varchar(400) NOT NULL);
CREATE TABLE IF NOT EXISTS hran (kontrakt varchar(50), statya varchar(100), summa numeric(18,2));
CREATE TABLE IF NOT EXISTS akt (period date NOT NULL, kontrakt varchar(50) NOT NULL, summa numeric(18,2) NOT NULL);

-- The check of incoming data: one line for each unmapped account, one for each posting without a contract.
CREATE OR REPLACE PROCEDURE make_xmlLog() LANGUAGE sql AS $$
  TRUNCATE xml_log RESTART IDENTITY;
  INSERT INTO xml_log (msg) SELECT 'Счет ' || schet || ' отсутствует в таблице соответствия'
    FROM (SELECT DISTINCT schet FROM provodki p WHERE NOT EXISTS (SELECT 1 FROM sootv s WHERE s.schet = p.schet)) u ORDER BY schet;
  INSERT INTO xml_log (msg) SELECT 'Проводка без контракта: ' || to_char(data, 'DD.MM.YYYY') || ' счет ' || schet || ' сумма ' || summa
    FROM provodki WHERE coalesce(kontrakt, '') = '' ORDER BY data, schet;
$$;

-- The warehouse: sums of the postings by contract and by the item that sootv maps their account to.
CREATE OR REPLACE PROCEDURE run_recalc() LANGUAGE sql AS $$
  DELETE FROM hran;
  INSERT INTO hran SELECT p.kontrakt, s.statya, sum(p.summa) FROM provodki p JOIN sootv s ON s.schet = p.schet GROUP BY p.kontrakt, s.statya;
$$;

-- The acts of one month: one row per contract, the sum of its postings in that month.
CREATE OR REPLACE PROCEDURE make_akt10(period timestamp) LANGUAGE sql AS $$
  DELETE FROM akt WHERE akt.period = date_trunc('month', make_akt10.period);
  INSERT INTO akt SELECT date_trunc('month', make_akt10.period), kontrakt, sum(summa) FROM provodki
    WHERE date_trunc('month', data) = date_trunc('month', make_akt10.period) AND coalesce(kontrakt, '') <> '' GROUP BY kontrakt;
$$;
