-- The tables of the station database (eol.db beside the program) that the P-file flash window reads.
CREATE TABLE IF NOT EXISTS 属性检查信息表 (测试站名称 TEXT, MA1509 TEXT);
CREATE TABLE IF NOT EXISTS 总成EOL数据临时表 (P1601a TEXT, P1900 TEXT);
