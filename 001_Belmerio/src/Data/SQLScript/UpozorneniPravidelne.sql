-- Rebuilds the regular (type 2) reminders from the rules in PravidelneUpozorneni, run by DataManager.PrepocitejPravidelneUpozorneni. Written in the SQLite dialect of the database the app runs on here.
DELETE FROM Upozorneni WHERE [type]=2;
INSERT INTO Upozorneni (WebID,[type],type2,datum,[exec],phone,message,fkPravidelneUpozorneni)
SELECT P.WebID,2,1,datetime(P.skutecny_od,(-IFNULL(R.Minuty,0))||' minutes'),'','','',R.pkPravidelneUpozorneni
FROM PravidelneUpozorneni AS R, ProgramTV AS P
WHERE datetime(P.skutecny_od,(-IFNULL(R.Minuty,0))||' minutes') > datetime('now','localtime')
  AND ((R.InName=1 AND P.nazev LIKE '%'||R.SearchText||'%')
    OR (R.InInfo1=1 AND P.info1 LIKE '%'||R.SearchText||'%')
    OR (R.InInfo2=1 AND P.info2 LIKE '%'||R.SearchText||'%'))
  AND (R.typPoradu=0
    OR (R.typPoradu=1 AND P.typ='D')
    OR (R.typPoradu=2 AND P.typ IN ('F','T','K','P','W','H'))
    OR (R.typPoradu=3 AND P.typ='S')
    OR (R.typPoradu=4 AND P.typ='O')
    OR (R.typPoradu=5 AND P.typ='L')
    OR (R.typPoradu=6 AND P.typ='Z'))
  AND (R.IndexStanice=0
    OR EXISTS (SELECT 1 FROM PravidelneUpozorneniStaniceTemp AS S
               WHERE S.fkPravidelneUpozorneni=R.pkPravidelneUpozorneni AND S.stanice=P.tv))
  AND NOT EXISTS (SELECT 1 FROM UpozorneniNeupozornovat AS N WHERE N.WebID=P.WebID);
