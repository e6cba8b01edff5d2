-- Schema of callprocessor.db3, the database the call-processor service keeps: its settings as
-- key/value text and the calls it captured (status 2 = finished; direction 1 = A->B).
CREATE TABLE IF NOT EXISTS settings (
  key TEXT PRIMARY KEY,
  value TEXT
);

CREATE TABLE IF NOT EXISTS call (
  status INTEGER,
  register_time DATETIME,
  accept_time DATETIME,
  finish_time DATETIME,
  call_ref INTEGER,
  Calling_Number TEXT,
  Calling_Name TEXT,
  Called_Number TEXT,
  Called_Name TEXT,
  Call_Duration INTEGER,
  direction INTEGER
);
