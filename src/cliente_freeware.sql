CREATE TABLE IF NOT EXISTS cliente_freeware
(
    id INT AUTO_INCREMENT PRIMARY KEY,
    responsavel VARCHAR(100),
    cnpj VARCHAR(20),
    fantasia VARCHAR(100),
    fone VARCHAR(20),
    email VARCHAR(100),
    nota INT
);
