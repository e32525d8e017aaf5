CREATE TABLE IF NOT EXISTS sftdtl (name TEXT, price TEXT, description TEXT, version TEXT, pathsoft TEXT, pathimg TEXT, thumb TEXT);
