-- The few rows the program needs to start, loaded after db/schema.sql by stubs/services.sh.
INSERT INTO GENERAL_SETTING (Client, emailBureau, CodeUploadPlanning)
  VALUES ('elrevio', 'bureau@company.example', 'QA01');

INSERT INTO POS (ID, LongName, officialName, street, streetNumber, Zone, postCode, city, ONSSNumber, SDW_NumPOS) VALUES
  (0, 'Centre', 'Société Centre', 'Rue Neuve', '1', 'Nord', '1000', 'Bruxelles', '111-1111111-11', 'D1'),
  (1, 'Gare', 'Société Gare', 'Place de la Gare', '2', 'Sud', '5000', 'Namur', '222-2222222-22', 'D2');

-- The administrator who logs in: code admin.admin, password admin.
INSERT INTO Employee (IDEmployee, IDMainPos, Nom, Prenom, Active, manager, EZH_Is_Admin, EZH_password, DateOut, Ordre)
  VALUES ('admin.admin', 0, 'Admin', 'Admin', 1, 1, 1, 'admin', '2999-12-31', 0);

-- Holiday types; 1, 10 and 21 count against the yearly allowance. 0 is worked time (TypeWork).
INSERT INTO EmpHolidayType (ID, shortType, typeHoliday, SDW_CODE_NUMBERS) VALUES
  (0, 'PR', 'Prestation', ''),
  (1, 'VA', 'Vacances', ''),
  (2, 'MA', 'Maladie', ''),
  (10, 'CS', 'Congé sans solde', ''),
  (21, 'RC', 'Récupération', '');
