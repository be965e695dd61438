-- Church registry database: the church whose name, CNPJ and jurisdiction head the reports.
CREATE TABLE igreja (
    id INTEGER PRIMARY KEY AUTOINCREMENT, codigo TEXT, nome TEXT, foneSecretaria TEXT, contatoWhatsApp TEXT, foneFinanceiro TEXT,
    corPrimaria TEXT, corSecundaria TEXT, img01 TEXT, img02 TEXT, img03 TEXT, faceBook TEXT, youTube TEXT, instagram TEXT,
    googloMap TEXT, cnpj TEXT, CriadoEm DATETIME, CriadoPor TEXT, AtualizadoEm DATETIME, AtualizadoPor TEXT, website TEXT,
    pastor_presidente TEXT, tesoureiro TEXT, jurisdicao TEXT, contaibilidadeBRADATOR BOOLEAN NOT NULL DEFAULT 0);
INSERT INTO igreja (codigo, nome, cnpj, jurisdicao, pastor_presidente, tesoureiro, CriadoEm, CriadoPor, contaibilidadeBRADATOR)
VALUES ('IGR001', 'Igreja Evangélica Central & Missões', '12.345.678/0001-90', 'Região Norte/Centro', 'Pr. Antônio Lima', 'Carlos Pereira', '2020-01-15 00:00:00', 'admin', 1);
