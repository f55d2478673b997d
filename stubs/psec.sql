-- Stand-in for the timekeeping system's database psec.dat: only the tables and columns that the
-- suite uses, as plain SQLite, with a small sample.
CREATE TABLE funcionarios (
    id INTEGER PRIMARY KEY,
    nome TEXT,
    senha_equipamento TEXT,
    n_folha TEXT,
    n_identificador TEXT,
    n_pis TEXT
);
CREATE TABLE empresas (
    id INTEGER PRIMARY KEY,
    nome TEXT,
    cnae TEXT,
    cnpj TEXT,
    usa_cpf INTEGER,
    endereco TEXT,
    cidade TEXT
);
CREATE TABLE equipamentos (
    codigo TEXT,
    empresa_id INTEGER
);
CREATE TABLE equipamentos_modelos (
    Id INTEGER PRIMARY KEY,
    marca TEXT, modelo TEXT,
    prg_configuracao TEXT, prg_man_digitais TEXT, prg_env_dados TEXT, prg_rec_dados TEXT,
    prg_nome_janela_rec_dados TEXT, buscar_diretorio_sistema INTEGER, rec_nome_arquivo TEXT,
    rec_cracha_ini INTEGER, rec_cracha_tam INTEGER, rec_data_ini INTEGER, rec_data_tam INTEGER,
    rec_hora_ini INTEGER, rec_hora_tam INTEGER, rec_equip_ini INTEGER, rec_equip_tam INTEGER,
    rec_sentido_ini INTEGER, rec_sentido_tam INTEGER, rec_sentido_palavra_sai TEXT,
    rec_funcao_ini INTEGER, rec_funcao_tam INTEGER, formato_data TEXT, usa_digitais INTEGER,
    prg_online TEXT, tipo_numero INTEGER, rec_nsr_ini INTEGER, rec_nsr_tam INTEGER,
    prg_nome_janela_env_dados TEXT, usa_senha INTEGER, usa_periferico_pessoa INTEGER,
    tamanho_senha INTEGER, enviar_lista_completa INTEGER, prg_cad_digitais TEXT,
    prg_bobina TEXT, prg_nome_janela_bobina TEXT
);

INSERT INTO empresas (id, nome, cnae, cnpj, usa_cpf, endereco, cidade)
    VALUES (1, 'Padaria Pão Quente Ltda', '1091-1/02', '12.345.678/0001-90', 0, 'Rua das Flores, 100', 'Campinas');
INSERT INTO equipamentos (codigo, empresa_id) VALUES ('1', 1);
INSERT INTO funcionarios (id, nome, senha_equipamento, n_folha, n_identificador, n_pis)
    VALUES (1, 'Ana Souza', '1234', '001', NULL, '120.54321.98-7');
INSERT INTO funcionarios (id, nome, senha_equipamento, n_folha, n_identificador, n_pis)
    VALUES (2, 'Bruno Lima', '2345', '002', NULL, '130.65432.09-8');
INSERT INTO funcionarios (id, nome, senha_equipamento, n_folha, n_identificador, n_pis)
    VALUES (3, 'Carla Dias', '3456', '003', NULL, '140.76543.10-9');
