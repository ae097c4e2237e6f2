global using EIS;
global using TCOpt.XML.Zakupki;
global using Xml;
global using Zakupki;
global using Zakupki.EP.Protocol.XML;
global using Zakupki.ФЦС.Контракты2015_1._0._73;
global using zfcs.v01020000.PrintForms.Planning;
global using zfcs.v01020000.PrintForms.SpecialComplaint;
