-- The few rows the program needs to start, loaded after db/schema.sql by stubs/services.sh.
-- The mail settings point at the local mail sink (127.0.0.1:2525, no SSL).
INSERT INTO GENERAL_SETTING (Client, emailBureau, CodeUploadPlanning, mailFrom, mailAddress, mailUser, mailPwd,
  mailServerReceive, mailServerSend, mailPort, mailSSL, mailSecretariatSocial)
  VALUES ('elrevio', 'bureau@company.example', 'QA01', 'Planning', 'planning@company.example',
  'planning@company.example', '', '127.0.0.1', '127.0.0.1', '2525', 0, 'secretariat@company.example');

INSERT INTO POS (ID, LongName, officialName, street, streetNumber, Zone, postCode, city, ONSSNumber, SDW_NumPOS) VALUES
  (0, 'Centre', 'Société Centre', 'Rue Neuve', '1', 'Nord', '1000', 'Bruxelles', '111-1111111-11', 'D1'),
  (1, 'Gare', 'Société Gare', 'Place de la Gare', '2', 'Sud', '5000', 'Namur', '222-2222222-22', 'D2');

-- The administrator who logs in: code admin.admin, password admin.
INSERT INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, Active, manager, EZH_Is_Admin, EZH_password, DateOut, Ordre)
  VALUES ('admin.admin', 0, 'Admin', 'Admin', 1, 1, 1, 'admin', '2999-12-31', 0);

-- Holiday types; 1, 10 and 21 count against the yearly allowance. 0 is worked time (TypeWork),
-- not a holiday, so the statistics give it no column.
INSERT INTO EmpHolidayType (ID, shortType, typeHoliday, SDW_CODE_NUMBERS, Active) VALUES
  (0, 'PR', 'Prestation', '', 0),
  (1, 'VA', 'Vacances', '', 1),
  (2, 'MA', 'Maladie', '', 1),
  (10, 'CS', 'Congé sans solde', '', 1),
  (21, 'RC', 'Récupération', '', 1);

-- Reasons offered when a blocked day is changed.
INSERT INTO EZH_Unblock_Reason (Reason) VALUES
  ('Erreur d''encodage'),
  ('Remplacement'),
  ('Maladie');
