-- Database schema of the app in the SQL CE dialect its code uses, run by DataManager.ExecuteSQLScriptFile on first start, with svatek holding the Czech name-day calendar and KinaTypy / DivadlaTypy the type codes whose texts the language file holds (kina_typy_*, divadla_typy_*).
CREATE TABLE Config (
    ConfigKey nvarchar(100) NOT NULL PRIMARY KEY,
    ConfigValue ntext
);
CREATE TABLE StationTV (
    WebID bigint NOT NULL PRIMARY KEY,
    [Name] nvarchar(255),
    Logo nvarchar(255),
    Chanel nvarchar(50) NOT NULL DEFAULT '',
    Display bit NOT NULL,
    [Order] int NOT NULL,
    [Enabled] bit NOT NULL,
    LastUpdate datetime
);
CREATE TABLE StationTVAll (
    WebId bigint NOT NULL,
    nazev nvarchar(255)
);
CREATE TABLE ProgramTV (
    WebID bigint NOT NULL PRIMARY KEY,
    FilmID bigint,
    datum datetime NOT NULL,
    skutecny_od datetime,
    skutecny_do datetime,
    casOd nvarchar(10),
    casDo nvarchar(10),
    tv nvarchar(255),
    nazev nvarchar(255),
    nazev_orig nvarchar(255),
    info1 ntext,
    info2 ntext,
    stdz nvarchar(50),
    obr1 nvarchar(255),
    obr2 nvarchar(255),
    link nvarchar(500),
    typ nvarchar(10),
    hodnoceni nvarchar(50),
    showview nvarchar(50)
);
CREATE INDEX IX_ProgramTV_datum ON ProgramTV (datum);
CREATE INDEX IX_ProgramTV_tv ON ProgramTV (tv);
CREATE TABLE OdkazyTV (
    fkWebID bigint NOT NULL,
    typ nvarchar(50),
    url nvarchar(500)
);
CREATE INDEX IX_OdkazyTV_fkWebID ON OdkazyTV (fkWebID);
CREATE TABLE Pocasi (
    Kraj nvarchar(100) NOT NULL,
    Datum datetime NOT NULL,
    Typ nvarchar(50),
    Teplota nvarchar(20),
    TeplotaNoc nvarchar(20)
);
CREATE TABLE svatek (
    pkSvatek int IDENTITY(1,1) PRIMARY KEY,
    den nvarchar(10) NOT NULL,
    jmeno nvarchar(255) NOT NULL
);
CREATE TABLE licence (
    pkLicence int IDENTITY(1,1) PRIMARY KEY,
    licence nvarchar(100),
    datum datetime,
    link nvarchar(500),
    link_text ntext
);
CREATE TABLE Upozorneni (
    pkUpozorneni int IDENTITY(1,1) PRIMARY KEY,
    WebID bigint NOT NULL,
    [type] int NOT NULL,
    type2 int NOT NULL DEFAULT 1,
    datum datetime NOT NULL,
    [exec] nvarchar(500),
    phone nvarchar(50),
    message nvarchar(500),
    fkPravidelneUpozorneni int
);
CREATE INDEX IX_Upozorneni_WebID ON Upozorneni (WebID);
CREATE TABLE UpozorneniNeupozornovat (
    WebID bigint NOT NULL
);
CREATE TABLE PravidelneUpozorneni (
    pkPravidelneUpozorneni int IDENTITY(1,1) PRIMARY KEY,
    SearchText nvarchar(255) NOT NULL,
    InName bit NOT NULL,
    InInfo1 bit NOT NULL,
    InInfo2 bit NOT NULL,
    ChcVlastni bit NOT NULL,
    typPoradu int NOT NULL,
    IndexStanice int NOT NULL,
    stanice ntext NOT NULL,
    Minuty int
);
CREATE TABLE PravidelneUpozorneniStaniceTemp (
    fkPravidelneUpozorneni int NOT NULL,
    stanice nvarchar(255)
);
CREATE TABLE SMSLog (
    pkSMSLog int IDENTITY(1,1) PRIMARY KEY,
    [date] datetime,
    Phone nvarchar(50),
    [Text] nvarchar(500),
    status nvarchar(50),
    LastCreditString nvarchar(255),
    LastDestination nvarchar(255)
);
CREATE TABLE KinaSeznam (
    WebID nvarchar(50) NOT NULL PRIMARY KEY,
    Nazev nvarchar(255),
    Adresa nvarchar(255),
    Obec nvarchar(255),
    PSC nvarchar(10),
    Okres nvarchar(255),
    Telefon nvarchar(100),
    Display bit NOT NULL,
    [Order] int NOT NULL,
    temp bit NOT NULL
);
CREATE TABLE DivadlaSeznam (
    WebID nvarchar(50) NOT NULL PRIMARY KEY,
    Nazev nvarchar(255),
    Adresa nvarchar(255),
    Obec nvarchar(255),
    PSC nvarchar(10),
    Okres nvarchar(255),
    Telefon nvarchar(100),
    Display bit NOT NULL,
    [Order] int NOT NULL,
    temp bit NOT NULL
);
CREATE TABLE KinaProgram (
    pkKinaProgram int IDENTITY(1,1) PRIMARY KEY,
    id_web_program nvarchar(50) NOT NULL,
    id_web_kina nvarchar(50) NOT NULL,
    id_porad nvarchar(255) NOT NULL,
    datum_od datetime,
    datum_do datetime,
    cas nvarchar(1000),
    poznamka ntext,
    zmena datetime
);
CREATE INDEX IX_KinaProgram_web ON KinaProgram (id_web_program);
CREATE INDEX IX_KinaProgram_kino ON KinaProgram (id_web_kina);
CREATE TABLE DivadlaProgram (
    pkDivadlaProgram int IDENTITY(1,1) PRIMARY KEY,
    id_web_program nvarchar(50) NOT NULL,
    id_web_kina nvarchar(50) NOT NULL,
    id_porad nvarchar(255) NOT NULL,
    datum_od datetime,
    datum_do datetime,
    cas nvarchar(1000),
    poznamka ntext,
    zmena datetime
);
CREATE INDEX IX_DivadlaProgram_web ON DivadlaProgram (id_web_program);
CREATE INDEX IX_DivadlaProgram_kino ON DivadlaProgram (id_web_kina);
CREATE TABLE KinaPorady (
    id_porad nvarchar(255) NOT NULL,
    nazev nvarchar(255),
    orig_nazev nvarchar(255),
    popisek ntext,
    popis ntext,
    typ nvarchar(255),
    zeme nvarchar(255),
    link ntext,
    hodnoceni nvarchar(255),
    hodnotilo nvarchar(255),
    obrazek nvarchar(255),
    delka nvarchar(255),
    motto nvarchar(255),
    link_diskuze nvarchar(255),
    rezie nvarchar(255),
    scenar nvarchar(255),
    hudba nvarchar(255),
    kamera nvarchar(255),
    produkce nvarchar(255),
    hraji nvarchar(255),
    zmena datetime,
    klikaci int,
    link_trailer nvarchar(255),
    link_recenze nvarchar(255)
);
CREATE INDEX IX_KinaPorady_id ON KinaPorady (id_porad);
CREATE TABLE DivadlaPorady (
    id_porad nvarchar(255) NOT NULL,
    nazev nvarchar(255),
    orig_nazev nvarchar(255),
    popisek nvarchar(4000),
    popis nvarchar(4000),
    typ nvarchar(255),
    zeme nvarchar(255),
    link ntext,
    hodnoceni nvarchar(255),
    hodnotilo nvarchar(255),
    obrazek nvarchar(255),
    delka nvarchar(255),
    motto nvarchar(255),
    link_diskuze nvarchar(255),
    rezie nvarchar(255),
    scenar nvarchar(255),
    hudba nvarchar(255),
    kamera nvarchar(255),
    produkce nvarchar(255),
    hraji nvarchar(255),
    zmena datetime,
    klikaci int,
    link_trailer nvarchar(255),
    link_recenze nvarchar(255)
);
CREATE INDEX IX_DivadlaPorady_id ON DivadlaPorady (id_porad);
CREATE TABLE KinaPoradyOdkazy (
    id_porad nvarchar(255) NOT NULL,
    typ nvarchar(50),
    url nvarchar(500)
);
CREATE INDEX IX_KinaPoradyOdkazy_id ON KinaPoradyOdkazy (id_porad);
CREATE TABLE DivadlaPoradyOdkazy (
    id_porad nvarchar(255) NOT NULL,
    typ nvarchar(50),
    url nvarchar(500)
);
CREATE INDEX IX_DivadlaPoradyOdkazy_id ON DivadlaPoradyOdkazy (id_porad);
CREATE TABLE KinaTypy (
    kod nvarchar(10) NOT NULL PRIMARY KEY,
    nazev nvarchar(255)
);
CREATE TABLE DivadlaTypy (
    kod nvarchar(10) NOT NULL PRIMARY KEY,
    nazev nvarchar(255)
);
INSERT INTO svatek (den,jmeno) VALUES ('1.1.','Nový rok');
INSERT INTO svatek (den,jmeno) VALUES ('2.1.','Karina');
INSERT INTO svatek (den,jmeno) VALUES ('3.1.','Radmila');
INSERT INTO svatek (den,jmeno) VALUES ('4.1.','Diana');
INSERT INTO svatek (den,jmeno) VALUES ('5.1.','Dalimil');
INSERT INTO svatek (den,jmeno) VALUES ('6.1.','Kašpar, Melichar, Baltazar');
INSERT INTO svatek (den,jmeno) VALUES ('7.1.','Vilma');
INSERT INTO svatek (den,jmeno) VALUES ('8.1.','Čestmír');
INSERT INTO svatek (den,jmeno) VALUES ('9.1.','Vladan');
INSERT INTO svatek (den,jmeno) VALUES ('10.1.','Břetislav');
INSERT INTO svatek (den,jmeno) VALUES ('11.1.','Bohdana');
INSERT INTO svatek (den,jmeno) VALUES ('12.1.','Pravoslav');
INSERT INTO svatek (den,jmeno) VALUES ('13.1.','Edita');
INSERT INTO svatek (den,jmeno) VALUES ('14.1.','Radovan');
INSERT INTO svatek (den,jmeno) VALUES ('15.1.','Alice');
INSERT INTO svatek (den,jmeno) VALUES ('16.1.','Ctirad');
INSERT INTO svatek (den,jmeno) VALUES ('17.1.','Drahoslav');
INSERT INTO svatek (den,jmeno) VALUES ('18.1.','Vladislav');
INSERT INTO svatek (den,jmeno) VALUES ('19.1.','Doubravka');
INSERT INTO svatek (den,jmeno) VALUES ('20.1.','Ilona');
INSERT INTO svatek (den,jmeno) VALUES ('21.1.','Běla');
INSERT INTO svatek (den,jmeno) VALUES ('22.1.','Slavomír');
INSERT INTO svatek (den,jmeno) VALUES ('23.1.','Zdeněk');
INSERT INTO svatek (den,jmeno) VALUES ('24.1.','Milena');
INSERT INTO svatek (den,jmeno) VALUES ('25.1.','Miloš');
INSERT INTO svatek (den,jmeno) VALUES ('26.1.','Zora');
INSERT INTO svatek (den,jmeno) VALUES ('27.1.','Ingrid');
INSERT INTO svatek (den,jmeno) VALUES ('28.1.','Otýlie');
INSERT INTO svatek (den,jmeno) VALUES ('29.1.','Zdislava');
INSERT INTO svatek (den,jmeno) VALUES ('30.1.','Robin');
INSERT INTO svatek (den,jmeno) VALUES ('31.1.','Marika');
INSERT INTO svatek (den,jmeno) VALUES ('1.2.','Hynek');
INSERT INTO svatek (den,jmeno) VALUES ('2.2.','Nela');
INSERT INTO svatek (den,jmeno) VALUES ('3.2.','Blažej');
INSERT INTO svatek (den,jmeno) VALUES ('4.2.','Jarmila');
INSERT INTO svatek (den,jmeno) VALUES ('5.2.','Dobromila');
INSERT INTO svatek (den,jmeno) VALUES ('6.2.','Vanda');
INSERT INTO svatek (den,jmeno) VALUES ('7.2.','Veronika');
INSERT INTO svatek (den,jmeno) VALUES ('8.2.','Milada');
INSERT INTO svatek (den,jmeno) VALUES ('9.2.','Apolena');
INSERT INTO svatek (den,jmeno) VALUES ('10.2.','Mojmír');
INSERT INTO svatek (den,jmeno) VALUES ('11.2.','Božena');
INSERT INTO svatek (den,jmeno) VALUES ('12.2.','Slavěna');
INSERT INTO svatek (den,jmeno) VALUES ('13.2.','Věnceslav');
INSERT INTO svatek (den,jmeno) VALUES ('14.2.','Valentýn');
INSERT INTO svatek (den,jmeno) VALUES ('15.2.','Jiřina');
INSERT INTO svatek (den,jmeno) VALUES ('16.2.','Ljuba');
INSERT INTO svatek (den,jmeno) VALUES ('17.2.','Miloslava');
INSERT INTO svatek (den,jmeno) VALUES ('18.2.','Gizela');
INSERT INTO svatek (den,jmeno) VALUES ('19.2.','Patrik');
INSERT INTO svatek (den,jmeno) VALUES ('20.2.','Oldřich');
INSERT INTO svatek (den,jmeno) VALUES ('21.2.','Lenka');
INSERT INTO svatek (den,jmeno) VALUES ('22.2.','Petr');
INSERT INTO svatek (den,jmeno) VALUES ('23.2.','Svatopluk');
INSERT INTO svatek (den,jmeno) VALUES ('24.2.','Matěj');
INSERT INTO svatek (den,jmeno) VALUES ('25.2.','Liliana');
INSERT INTO svatek (den,jmeno) VALUES ('26.2.','Dorota');
INSERT INTO svatek (den,jmeno) VALUES ('27.2.','Alexandr');
INSERT INTO svatek (den,jmeno) VALUES ('28.2.','Lumír');
INSERT INTO svatek (den,jmeno) VALUES ('29.2.','Horymír');
INSERT INTO svatek (den,jmeno) VALUES ('1.3.','Bedřich');
INSERT INTO svatek (den,jmeno) VALUES ('2.3.','Anežka');
INSERT INTO svatek (den,jmeno) VALUES ('3.3.','Kamil');
INSERT INTO svatek (den,jmeno) VALUES ('4.3.','Stela');
INSERT INTO svatek (den,jmeno) VALUES ('5.3.','Kazimír');
INSERT INTO svatek (den,jmeno) VALUES ('6.3.','Miroslav');
INSERT INTO svatek (den,jmeno) VALUES ('7.3.','Tomáš');
INSERT INTO svatek (den,jmeno) VALUES ('8.3.','Gabriela');
INSERT INTO svatek (den,jmeno) VALUES ('9.3.','Františka');
INSERT INTO svatek (den,jmeno) VALUES ('10.3.','Viktorie');
INSERT INTO svatek (den,jmeno) VALUES ('11.3.','Anděla');
INSERT INTO svatek (den,jmeno) VALUES ('12.3.','Řehoř');
INSERT INTO svatek (den,jmeno) VALUES ('13.3.','Růžena');
INSERT INTO svatek (den,jmeno) VALUES ('14.3.','Rút, Matylda');
INSERT INTO svatek (den,jmeno) VALUES ('15.3.','Ida');
INSERT INTO svatek (den,jmeno) VALUES ('16.3.','Elena, Herbert');
INSERT INTO svatek (den,jmeno) VALUES ('17.3.','Vlastimil');
INSERT INTO svatek (den,jmeno) VALUES ('18.3.','Eduard');
INSERT INTO svatek (den,jmeno) VALUES ('19.3.','Josef');
INSERT INTO svatek (den,jmeno) VALUES ('20.3.','Světlana');
INSERT INTO svatek (den,jmeno) VALUES ('21.3.','Radek');
INSERT INTO svatek (den,jmeno) VALUES ('22.3.','Leona');
INSERT INTO svatek (den,jmeno) VALUES ('23.3.','Ivona');
INSERT INTO svatek (den,jmeno) VALUES ('24.3.','Gabriel');
INSERT INTO svatek (den,jmeno) VALUES ('25.3.','Marián');
INSERT INTO svatek (den,jmeno) VALUES ('26.3.','Emanuel');
INSERT INTO svatek (den,jmeno) VALUES ('27.3.','Dita');
INSERT INTO svatek (den,jmeno) VALUES ('28.3.','Soňa');
INSERT INTO svatek (den,jmeno) VALUES ('29.3.','Taťána');
INSERT INTO svatek (den,jmeno) VALUES ('30.3.','Arnošt');
INSERT INTO svatek (den,jmeno) VALUES ('31.3.','Kvido');
INSERT INTO svatek (den,jmeno) VALUES ('1.4.','Hugo');
INSERT INTO svatek (den,jmeno) VALUES ('2.4.','Erika');
INSERT INTO svatek (den,jmeno) VALUES ('3.4.','Richard');
INSERT INTO svatek (den,jmeno) VALUES ('4.4.','Ivana');
INSERT INTO svatek (den,jmeno) VALUES ('5.4.','Miroslava');
INSERT INTO svatek (den,jmeno) VALUES ('6.4.','Vendula');
INSERT INTO svatek (den,jmeno) VALUES ('7.4.','Heřman, Hermína');
INSERT INTO svatek (den,jmeno) VALUES ('8.4.','Ema');
INSERT INTO svatek (den,jmeno) VALUES ('9.4.','Dušan');
INSERT INTO svatek (den,jmeno) VALUES ('10.4.','Darja');
INSERT INTO svatek (den,jmeno) VALUES ('11.4.','Izabela');
INSERT INTO svatek (den,jmeno) VALUES ('12.4.','Julius');
INSERT INTO svatek (den,jmeno) VALUES ('13.4.','Aleš');
INSERT INTO svatek (den,jmeno) VALUES ('14.4.','Vincenc');
INSERT INTO svatek (den,jmeno) VALUES ('15.4.','Anastázie');
INSERT INTO svatek (den,jmeno) VALUES ('16.4.','Irena');
INSERT INTO svatek (den,jmeno) VALUES ('17.4.','Rudolf');
INSERT INTO svatek (den,jmeno) VALUES ('18.4.','Valérie');
INSERT INTO svatek (den,jmeno) VALUES ('19.4.','Rostislav');
INSERT INTO svatek (den,jmeno) VALUES ('20.4.','Marcela');
INSERT INTO svatek (den,jmeno) VALUES ('21.4.','Alexandra');
INSERT INTO svatek (den,jmeno) VALUES ('22.4.','Evženie');
INSERT INTO svatek (den,jmeno) VALUES ('23.4.','Vojtěch');
INSERT INTO svatek (den,jmeno) VALUES ('24.4.','Jiří');
INSERT INTO svatek (den,jmeno) VALUES ('25.4.','Marek');
INSERT INTO svatek (den,jmeno) VALUES ('26.4.','Oto');
INSERT INTO svatek (den,jmeno) VALUES ('27.4.','Jaroslav');
INSERT INTO svatek (den,jmeno) VALUES ('28.4.','Vlastislav');
INSERT INTO svatek (den,jmeno) VALUES ('29.4.','Robert');
INSERT INTO svatek (den,jmeno) VALUES ('30.4.','Blahoslav');
INSERT INTO svatek (den,jmeno) VALUES ('1.5.','Svátek práce');
INSERT INTO svatek (den,jmeno) VALUES ('2.5.','Zikmund');
INSERT INTO svatek (den,jmeno) VALUES ('3.5.','Alexej');
INSERT INTO svatek (den,jmeno) VALUES ('4.5.','Květoslav');
INSERT INTO svatek (den,jmeno) VALUES ('5.5.','Klaudie');
INSERT INTO svatek (den,jmeno) VALUES ('6.5.','Radoslav');
INSERT INTO svatek (den,jmeno) VALUES ('7.5.','Stanislav');
INSERT INTO svatek (den,jmeno) VALUES ('8.5.','Den vítězství');
INSERT INTO svatek (den,jmeno) VALUES ('9.5.','Ctibor');
INSERT INTO svatek (den,jmeno) VALUES ('10.5.','Blažena');
INSERT INTO svatek (den,jmeno) VALUES ('11.5.','Svatava');
INSERT INTO svatek (den,jmeno) VALUES ('12.5.','Pankrác');
INSERT INTO svatek (den,jmeno) VALUES ('13.5.','Servác');
INSERT INTO svatek (den,jmeno) VALUES ('14.5.','Bonifác');
INSERT INTO svatek (den,jmeno) VALUES ('15.5.','Žofie');
INSERT INTO svatek (den,jmeno) VALUES ('16.5.','Přemysl');
INSERT INTO svatek (den,jmeno) VALUES ('17.5.','Aneta');
INSERT INTO svatek (den,jmeno) VALUES ('18.5.','Nataša');
INSERT INTO svatek (den,jmeno) VALUES ('19.5.','Ivo');
INSERT INTO svatek (den,jmeno) VALUES ('20.5.','Zbyšek');
INSERT INTO svatek (den,jmeno) VALUES ('21.5.','Monika');
INSERT INTO svatek (den,jmeno) VALUES ('22.5.','Emil');
INSERT INTO svatek (den,jmeno) VALUES ('23.5.','Vladimír');
INSERT INTO svatek (den,jmeno) VALUES ('24.5.','Jana');
INSERT INTO svatek (den,jmeno) VALUES ('25.5.','Viola');
INSERT INTO svatek (den,jmeno) VALUES ('26.5.','Filip');
INSERT INTO svatek (den,jmeno) VALUES ('27.5.','Valdemar');
INSERT INTO svatek (den,jmeno) VALUES ('28.5.','Vilém');
INSERT INTO svatek (den,jmeno) VALUES ('29.5.','Maxmilián');
INSERT INTO svatek (den,jmeno) VALUES ('30.5.','Ferdinand');
INSERT INTO svatek (den,jmeno) VALUES ('31.5.','Kamila');
INSERT INTO svatek (den,jmeno) VALUES ('1.6.','Laura');
INSERT INTO svatek (den,jmeno) VALUES ('2.6.','Jarmil');
INSERT INTO svatek (den,jmeno) VALUES ('3.6.','Tamara');
INSERT INTO svatek (den,jmeno) VALUES ('4.6.','Dalibor');
INSERT INTO svatek (den,jmeno) VALUES ('5.6.','Dobroslav');
INSERT INTO svatek (den,jmeno) VALUES ('6.6.','Norbert');
INSERT INTO svatek (den,jmeno) VALUES ('7.6.','Iveta, Slavoj');
INSERT INTO svatek (den,jmeno) VALUES ('8.6.','Medard');
INSERT INTO svatek (den,jmeno) VALUES ('9.6.','Stanislava');
INSERT INTO svatek (den,jmeno) VALUES ('10.6.','Gita');
INSERT INTO svatek (den,jmeno) VALUES ('11.6.','Bruno');
INSERT INTO svatek (den,jmeno) VALUES ('12.6.','Antonie');
INSERT INTO svatek (den,jmeno) VALUES ('13.6.','Antonín');
INSERT INTO svatek (den,jmeno) VALUES ('14.6.','Roland');
INSERT INTO svatek (den,jmeno) VALUES ('15.6.','Vít');
INSERT INTO svatek (den,jmeno) VALUES ('16.6.','Zbyněk');
INSERT INTO svatek (den,jmeno) VALUES ('17.6.','Adolf');
INSERT INTO svatek (den,jmeno) VALUES ('18.6.','Milan');
INSERT INTO svatek (den,jmeno) VALUES ('19.6.','Leoš');
INSERT INTO svatek (den,jmeno) VALUES ('20.6.','Květa');
INSERT INTO svatek (den,jmeno) VALUES ('21.6.','Alois');
INSERT INTO svatek (den,jmeno) VALUES ('22.6.','Pavla');
INSERT INTO svatek (den,jmeno) VALUES ('23.6.','Zdeňka');
INSERT INTO svatek (den,jmeno) VALUES ('24.6.','Jan');
INSERT INTO svatek (den,jmeno) VALUES ('25.6.','Ivan');
INSERT INTO svatek (den,jmeno) VALUES ('26.6.','Adriana');
INSERT INTO svatek (den,jmeno) VALUES ('27.6.','Ladislav');
INSERT INTO svatek (den,jmeno) VALUES ('28.6.','Lubomír');
INSERT INTO svatek (den,jmeno) VALUES ('29.6.','Petr a Pavel');
INSERT INTO svatek (den,jmeno) VALUES ('30.6.','Šárka');
INSERT INTO svatek (den,jmeno) VALUES ('1.7.','Jaroslava');
INSERT INTO svatek (den,jmeno) VALUES ('2.7.','Patricie');
INSERT INTO svatek (den,jmeno) VALUES ('3.7.','Radomír');
INSERT INTO svatek (den,jmeno) VALUES ('4.7.','Prokop');
INSERT INTO svatek (den,jmeno) VALUES ('5.7.','Cyril a Metoděj');
INSERT INTO svatek (den,jmeno) VALUES ('6.7.','Mistr Jan Hus');
INSERT INTO svatek (den,jmeno) VALUES ('7.7.','Bohuslava');
INSERT INTO svatek (den,jmeno) VALUES ('8.7.','Nora');
INSERT INTO svatek (den,jmeno) VALUES ('9.7.','Drahoslava');
INSERT INTO svatek (den,jmeno) VALUES ('10.7.','Libuše, Amálie');
INSERT INTO svatek (den,jmeno) VALUES ('11.7.','Olga');
INSERT INTO svatek (den,jmeno) VALUES ('12.7.','Bořek');
INSERT INTO svatek (den,jmeno) VALUES ('13.7.','Markéta');
INSERT INTO svatek (den,jmeno) VALUES ('14.7.','Karolína');
INSERT INTO svatek (den,jmeno) VALUES ('15.7.','Jindřich');
INSERT INTO svatek (den,jmeno) VALUES ('16.7.','Luboš');
INSERT INTO svatek (den,jmeno) VALUES ('17.7.','Martina');
INSERT INTO svatek (den,jmeno) VALUES ('18.7.','Drahomíra');
INSERT INTO svatek (den,jmeno) VALUES ('19.7.','Čeněk');
INSERT INTO svatek (den,jmeno) VALUES ('20.7.','Ilja');
INSERT INTO svatek (den,jmeno) VALUES ('21.7.','Vítězslav');
INSERT INTO svatek (den,jmeno) VALUES ('22.7.','Magdaléna');
INSERT INTO svatek (den,jmeno) VALUES ('23.7.','Libor');
INSERT INTO svatek (den,jmeno) VALUES ('24.7.','Kristýna');
INSERT INTO svatek (den,jmeno) VALUES ('25.7.','Jakub');
INSERT INTO svatek (den,jmeno) VALUES ('26.7.','Anna');
INSERT INTO svatek (den,jmeno) VALUES ('27.7.','Věroslav');
INSERT INTO svatek (den,jmeno) VALUES ('28.7.','Viktor');
INSERT INTO svatek (den,jmeno) VALUES ('29.7.','Marta');
INSERT INTO svatek (den,jmeno) VALUES ('30.7.','Bořivoj');
INSERT INTO svatek (den,jmeno) VALUES ('31.7.','Ignác');
INSERT INTO svatek (den,jmeno) VALUES ('1.8.','Oskar');
INSERT INTO svatek (den,jmeno) VALUES ('2.8.','Gustav');
INSERT INTO svatek (den,jmeno) VALUES ('3.8.','Miluše');
INSERT INTO svatek (den,jmeno) VALUES ('4.8.','Dominik');
INSERT INTO svatek (den,jmeno) VALUES ('5.8.','Kristián');
INSERT INTO svatek (den,jmeno) VALUES ('6.8.','Oldřiška');
INSERT INTO svatek (den,jmeno) VALUES ('7.8.','Lada');
INSERT INTO svatek (den,jmeno) VALUES ('8.8.','Soběslav');
INSERT INTO svatek (den,jmeno) VALUES ('9.8.','Roman');
INSERT INTO svatek (den,jmeno) VALUES ('10.8.','Vavřinec');
INSERT INTO svatek (den,jmeno) VALUES ('11.8.','Zuzana');
INSERT INTO svatek (den,jmeno) VALUES ('12.8.','Klára');
INSERT INTO svatek (den,jmeno) VALUES ('13.8.','Alena');
INSERT INTO svatek (den,jmeno) VALUES ('14.8.','Alan');
INSERT INTO svatek (den,jmeno) VALUES ('15.8.','Hana');
INSERT INTO svatek (den,jmeno) VALUES ('16.8.','Jáchym');
INSERT INTO svatek (den,jmeno) VALUES ('17.8.','Petra');
INSERT INTO svatek (den,jmeno) VALUES ('18.8.','Helena');
INSERT INTO svatek (den,jmeno) VALUES ('19.8.','Ludvík');
INSERT INTO svatek (den,jmeno) VALUES ('20.8.','Bernard');
INSERT INTO svatek (den,jmeno) VALUES ('21.8.','Johana');
INSERT INTO svatek (den,jmeno) VALUES ('22.8.','Bohuslav');
INSERT INTO svatek (den,jmeno) VALUES ('23.8.','Sandra');
INSERT INTO svatek (den,jmeno) VALUES ('24.8.','Bartoloměj');
INSERT INTO svatek (den,jmeno) VALUES ('25.8.','Radim');
INSERT INTO svatek (den,jmeno) VALUES ('26.8.','Luděk');
INSERT INTO svatek (den,jmeno) VALUES ('27.8.','Otakar');
INSERT INTO svatek (den,jmeno) VALUES ('28.8.','Augustýn');
INSERT INTO svatek (den,jmeno) VALUES ('29.8.','Evelína');
INSERT INTO svatek (den,jmeno) VALUES ('30.8.','Vladěna');
INSERT INTO svatek (den,jmeno) VALUES ('31.8.','Pavlína');
INSERT INTO svatek (den,jmeno) VALUES ('1.9.','Linda, Samuel');
INSERT INTO svatek (den,jmeno) VALUES ('2.9.','Adéla');
INSERT INTO svatek (den,jmeno) VALUES ('3.9.','Bronislav');
INSERT INTO svatek (den,jmeno) VALUES ('4.9.','Jindřiška');
INSERT INTO svatek (den,jmeno) VALUES ('5.9.','Boris');
INSERT INTO svatek (den,jmeno) VALUES ('6.9.','Boleslav');
INSERT INTO svatek (den,jmeno) VALUES ('7.9.','Regína');
INSERT INTO svatek (den,jmeno) VALUES ('8.9.','Mariana');
INSERT INTO svatek (den,jmeno) VALUES ('9.9.','Daniela');
INSERT INTO svatek (den,jmeno) VALUES ('10.9.','Irma');
INSERT INTO svatek (den,jmeno) VALUES ('11.9.','Denisa');
INSERT INTO svatek (den,jmeno) VALUES ('12.9.','Marie');
INSERT INTO svatek (den,jmeno) VALUES ('13.9.','Lubor');
INSERT INTO svatek (den,jmeno) VALUES ('14.9.','Radka');
INSERT INTO svatek (den,jmeno) VALUES ('15.9.','Jolana');
INSERT INTO svatek (den,jmeno) VALUES ('16.9.','Ludmila');
INSERT INTO svatek (den,jmeno) VALUES ('17.9.','Naděžda');
INSERT INTO svatek (den,jmeno) VALUES ('18.9.','Kryštof');
INSERT INTO svatek (den,jmeno) VALUES ('19.9.','Zita');
INSERT INTO svatek (den,jmeno) VALUES ('20.9.','Oleg');
INSERT INTO svatek (den,jmeno) VALUES ('21.9.','Matouš');
INSERT INTO svatek (den,jmeno) VALUES ('22.9.','Darina');
INSERT INTO svatek (den,jmeno) VALUES ('23.9.','Berta');
INSERT INTO svatek (den,jmeno) VALUES ('24.9.','Jaromír');
INSERT INTO svatek (den,jmeno) VALUES ('25.9.','Zlata');
INSERT INTO svatek (den,jmeno) VALUES ('26.9.','Andrea');
INSERT INTO svatek (den,jmeno) VALUES ('27.9.','Jonáš');
INSERT INTO svatek (den,jmeno) VALUES ('28.9.','Václav');
INSERT INTO svatek (den,jmeno) VALUES ('29.9.','Michal');
INSERT INTO svatek (den,jmeno) VALUES ('30.9.','Jeroným');
INSERT INTO svatek (den,jmeno) VALUES ('1.10.','Igor');
INSERT INTO svatek (den,jmeno) VALUES ('2.10.','Olivie, Oliver');
INSERT INTO svatek (den,jmeno) VALUES ('3.10.','Bohumil');
INSERT INTO svatek (den,jmeno) VALUES ('4.10.','František');
INSERT INTO svatek (den,jmeno) VALUES ('5.10.','Eliška');
INSERT INTO svatek (den,jmeno) VALUES ('6.10.','Hanuš');
INSERT INTO svatek (den,jmeno) VALUES ('7.10.','Justýna');
INSERT INTO svatek (den,jmeno) VALUES ('8.10.','Věra');
INSERT INTO svatek (den,jmeno) VALUES ('9.10.','Štefan, Sára');
INSERT INTO svatek (den,jmeno) VALUES ('10.10.','Marina');
INSERT INTO svatek (den,jmeno) VALUES ('11.10.','Andrej');
INSERT INTO svatek (den,jmeno) VALUES ('12.10.','Marcel');
INSERT INTO svatek (den,jmeno) VALUES ('13.10.','Renáta');
INSERT INTO svatek (den,jmeno) VALUES ('14.10.','Agáta');
INSERT INTO svatek (den,jmeno) VALUES ('15.10.','Tereza');
INSERT INTO svatek (den,jmeno) VALUES ('16.10.','Havel');
INSERT INTO svatek (den,jmeno) VALUES ('17.10.','Hedvika');
INSERT INTO svatek (den,jmeno) VALUES ('18.10.','Lukáš');
INSERT INTO svatek (den,jmeno) VALUES ('19.10.','Michaela');
INSERT INTO svatek (den,jmeno) VALUES ('20.10.','Vendelín');
INSERT INTO svatek (den,jmeno) VALUES ('21.10.','Brigita');
INSERT INTO svatek (den,jmeno) VALUES ('22.10.','Sabina');
INSERT INTO svatek (den,jmeno) VALUES ('23.10.','Teodor');
INSERT INTO svatek (den,jmeno) VALUES ('24.10.','Nina');
INSERT INTO svatek (den,jmeno) VALUES ('25.10.','Beáta');
INSERT INTO svatek (den,jmeno) VALUES ('26.10.','Erik');
INSERT INTO svatek (den,jmeno) VALUES ('27.10.','Šarlota, Zoe');
INSERT INTO svatek (den,jmeno) VALUES ('28.10.','Den vzniku samostatného československého státu');
INSERT INTO svatek (den,jmeno) VALUES ('29.10.','Silvie');
INSERT INTO svatek (den,jmeno) VALUES ('30.10.','Tadeáš');
INSERT INTO svatek (den,jmeno) VALUES ('31.10.','Štěpánka');
INSERT INTO svatek (den,jmeno) VALUES ('1.11.','Felix');
INSERT INTO svatek (den,jmeno) VALUES ('2.11.','Památka zesnulých');
INSERT INTO svatek (den,jmeno) VALUES ('3.11.','Hubert');
INSERT INTO svatek (den,jmeno) VALUES ('4.11.','Karel');
INSERT INTO svatek (den,jmeno) VALUES ('5.11.','Miriam');
INSERT INTO svatek (den,jmeno) VALUES ('6.11.','Liběna');
INSERT INTO svatek (den,jmeno) VALUES ('7.11.','Saskie');
INSERT INTO svatek (den,jmeno) VALUES ('8.11.','Bohumír');
INSERT INTO svatek (den,jmeno) VALUES ('9.11.','Bohdan');
INSERT INTO svatek (den,jmeno) VALUES ('10.11.','Evžen');
INSERT INTO svatek (den,jmeno) VALUES ('11.11.','Martin');
INSERT INTO svatek (den,jmeno) VALUES ('12.11.','Benedikt');
INSERT INTO svatek (den,jmeno) VALUES ('13.11.','Tibor');
INSERT INTO svatek (den,jmeno) VALUES ('14.11.','Sáva');
INSERT INTO svatek (den,jmeno) VALUES ('15.11.','Leopold');
INSERT INTO svatek (den,jmeno) VALUES ('16.11.','Otmar');
INSERT INTO svatek (den,jmeno) VALUES ('17.11.','Mahulena');
INSERT INTO svatek (den,jmeno) VALUES ('18.11.','Romana');
INSERT INTO svatek (den,jmeno) VALUES ('19.11.','Alžběta');
INSERT INTO svatek (den,jmeno) VALUES ('20.11.','Nikola');
INSERT INTO svatek (den,jmeno) VALUES ('21.11.','Albert');
INSERT INTO svatek (den,jmeno) VALUES ('22.11.','Cecílie');
INSERT INTO svatek (den,jmeno) VALUES ('23.11.','Klement');
INSERT INTO svatek (den,jmeno) VALUES ('24.11.','Emílie');
INSERT INTO svatek (den,jmeno) VALUES ('25.11.','Kateřina');
INSERT INTO svatek (den,jmeno) VALUES ('26.11.','Artur');
INSERT INTO svatek (den,jmeno) VALUES ('27.11.','Xenie');
INSERT INTO svatek (den,jmeno) VALUES ('28.11.','René');
INSERT INTO svatek (den,jmeno) VALUES ('29.11.','Zina');
INSERT INTO svatek (den,jmeno) VALUES ('30.11.','Ondřej');
INSERT INTO svatek (den,jmeno) VALUES ('1.12.','Iva');
INSERT INTO svatek (den,jmeno) VALUES ('2.12.','Blanka');
INSERT INTO svatek (den,jmeno) VALUES ('3.12.','Svatoslav');
INSERT INTO svatek (den,jmeno) VALUES ('4.12.','Barbora');
INSERT INTO svatek (den,jmeno) VALUES ('5.12.','Jitka');
INSERT INTO svatek (den,jmeno) VALUES ('6.12.','Mikuláš');
INSERT INTO svatek (den,jmeno) VALUES ('7.12.','Ambrož, Benjamín');
INSERT INTO svatek (den,jmeno) VALUES ('8.12.','Květoslava');
INSERT INTO svatek (den,jmeno) VALUES ('9.12.','Vratislav');
INSERT INTO svatek (den,jmeno) VALUES ('10.12.','Julie');
INSERT INTO svatek (den,jmeno) VALUES ('11.12.','Dana');
INSERT INTO svatek (den,jmeno) VALUES ('12.12.','Simona');
INSERT INTO svatek (den,jmeno) VALUES ('13.12.','Lucie');
INSERT INTO svatek (den,jmeno) VALUES ('14.12.','Lýdie');
INSERT INTO svatek (den,jmeno) VALUES ('15.12.','Radana, Radan');
INSERT INTO svatek (den,jmeno) VALUES ('16.12.','Albína');
INSERT INTO svatek (den,jmeno) VALUES ('17.12.','Daniel');
INSERT INTO svatek (den,jmeno) VALUES ('18.12.','Miloslav');
INSERT INTO svatek (den,jmeno) VALUES ('19.12.','Ester');
INSERT INTO svatek (den,jmeno) VALUES ('20.12.','Dagmar');
INSERT INTO svatek (den,jmeno) VALUES ('21.12.','Natálie');
INSERT INTO svatek (den,jmeno) VALUES ('22.12.','Šimon');
INSERT INTO svatek (den,jmeno) VALUES ('23.12.','Vlasta');
INSERT INTO svatek (den,jmeno) VALUES ('24.12.','Adam a Eva');
INSERT INTO svatek (den,jmeno) VALUES ('25.12.','Boží hod vánoční');
INSERT INTO svatek (den,jmeno) VALUES ('26.12.','Štěpán');
INSERT INTO svatek (den,jmeno) VALUES ('27.12.','Žaneta');
INSERT INTO svatek (den,jmeno) VALUES ('28.12.','Bohumila');
INSERT INTO svatek (den,jmeno) VALUES ('29.12.','Judita');
INSERT INTO svatek (den,jmeno) VALUES ('30.12.','David');
INSERT INTO svatek (den,jmeno) VALUES ('31.12.','Silvestr');
INSERT INTO KinaTypy (kod,nazev) VALUES ('a','Akční');
INSERT INTO KinaTypy (kod,nazev) VALUES ('b','Životopisný');
INSERT INTO KinaTypy (kod,nazev) VALUES ('c','Krimi');
INSERT INTO KinaTypy (kod,nazev) VALUES ('d','Dokumentární');
INSERT INTO KinaTypy (kod,nazev) VALUES ('e','Dobrodružný');
INSERT INTO KinaTypy (kod,nazev) VALUES ('f','Fantasy');
INSERT INTO KinaTypy (kod,nazev) VALUES ('g','Drama');
INSERT INTO KinaTypy (kod,nazev) VALUES ('h','Horor');
INSERT INTO KinaTypy (kod,nazev) VALUES ('i','Historický');
INSERT INTO KinaTypy (kod,nazev) VALUES ('j','Hudební');
INSERT INTO KinaTypy (kod,nazev) VALUES ('k','Komedie');
INSERT INTO KinaTypy (kod,nazev) VALUES ('m','Muzikál');
INSERT INTO KinaTypy (kod,nazev) VALUES ('n','Animovaný');
INSERT INTO KinaTypy (kod,nazev) VALUES ('o','Romantický');
INSERT INTO KinaTypy (kod,nazev) VALUES ('p','Pohádka');
INSERT INTO KinaTypy (kod,nazev) VALUES ('r','Rodinný');
INSERT INTO KinaTypy (kod,nazev) VALUES ('s','Sci-fi');
INSERT INTO KinaTypy (kod,nazev) VALUES ('t','Thriller');
INSERT INTO KinaTypy (kod,nazev) VALUES ('v','Válečný');
INSERT INTO KinaTypy (kod,nazev) VALUES ('w','Western');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('a','Alternativní divadlo');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('b','Balet');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('c','Činohra');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('d','Pro děti');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('j','Koncert');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('k','Komedie');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('l','Loutkové divadlo');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('m','Muzikál');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('n','Pantomima');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('o','Opera');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('r','Opereta');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('s','Kabaret');
INSERT INTO DivadlaTypy (kod,nazev) VALUES ('t','Tanec');
