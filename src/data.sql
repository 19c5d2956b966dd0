-- BarList's local database: the build runs this script with sqlite3 into data.sqlite in the output folder.
-- Column order matters: frmChoose.TransferDataFromOldToNewDB inserts rows by position.
CREATE TABLE user (id INTEGER PRIMARY KEY AUTOINCREMENT, userType TEXT, fname TEXT, lname TEXT, userid TEXT, isActive TEXT, expirydate TEXT, lang INTEGER, rptLanguage INTEGER, liscense INTEGER, isSpecialUser TEXT, unit INTEGER, reportTextParam1 TEXT, reportTextParam2 TEXT, company TEXT, additional1 TEXT, generalheader TEXT, footer TEXT, orderheader TEXT);
CREATE TABLE t_language (id INTEGER PRIMARY KEY, code TEXT, name TEXT);
CREATE TABLE t_units (id INTEGER PRIMARY KEY, name TEXT, small2Mid INTEGER, mid2large INTEGER);
CREATE TABLE t_alllanguagekeys (id INTEGER PRIMARY KEY AUTOINCREMENT, lang_id INTEGER, key TEXT, value TEXT);
CREATE TABLE t_list (id INTEGER PRIMARY KEY AUTOINCREMENT, list TEXT, project TEXT, owner TEXT, info TEXT, postdate TEXT, usercode INTEGER, unit INTEGER);
CREATE TABLE t_bars (oid INTEGER, barid INTEGER, shapeid INTEGER, name TEXT, nickname TEXT, steeltype INTEGER, diameter REAL, quantity INTEGER, totalweight REAL, totallength REAL, function TEXT, project TEXT, element TEXT, location TEXT, remark TEXT, date TEXT, user INTEGER, picture BLOB, note TEXT, list INTEGER, bendings TEXT, diameter2 REAL, bareimage BLOB);
CREATE TABLE t_bar_parameters (id INTEGER PRIMARY KEY AUTOINCREMENT, barid INTEGER, shapeid INTEGER, parameter TEXT, value TEXT, type INTEGER, x REAL, y REAL);
CREATE TABLE t_shapes (shapeid INTEGER PRIMARY KEY, nickname TEXT, picture BLOB, bareimage BLOB);
CREATE TABLE t_parameters (id INTEGER PRIMARY KEY AUTOINCREMENT, shapeid INTEGER, parameter TEXT, type INTEGER, x REAL, y REAL);
CREATE TABLE t_steel (id INTEGER PRIMARY KEY, steelType TEXT);
CREATE TABLE t_weight (id INTEGER PRIMARY KEY AUTOINCREMENT, barsize REAL, mass REAL, unit INTEGER);
CREATE TABLE location (id INTEGER PRIMARY KEY AUTOINCREMENT, location TEXT, x REAL, y REAL);
CREATE TABLE t_templates (id INTEGER PRIMARY KEY AUTOINCREMENT, projectNo TEXT, projectName TEXT, contractor TEXT, manager TEXT, startDate TEXT, usercode INTEGER, address TEXT);
CREATE TABLE t_template_daily_report (id INTEGER PRIMARY KEY AUTOINCREMENT, projectID INTEGER, reportDate TEXT, weather INTEGER, siteConditions INTEGER, status INTEGER, remarks TEXT, no_of_emp INTEGER, tools_remark TEXT, done_today TEXT, leaderComments TEXT, temperature TEXT, postingDate TEXT, usercode INTEGER, workHours TEXT, natureOfExceptions TEXT, safetyRemark TEXT, materialsRemark TEXT);
CREATE TABLE T_TEMPLATE_LOOKUP_VALUE (id INTEGER PRIMARY KEY, value TEXT);

-- one user, with no licence: the start stops at lblPasswordExpired until a licensed database replaces this one
INSERT INTO user (id, userType, fname, lname, userid, isActive, expirydate, lang, unit) VALUES (1, '', 'Site', 'Engineer', 'engineer', '', '', 10, 1);
INSERT INTO t_language VALUES (10, 'en', 'English');
INSERT INTO t_units VALUES (0, 'inch', 12, 3), (1, 'cm', 10, 100);
INSERT INTO t_steel VALUES (1, 'B500'), (2, 'B400');
INSERT INTO t_weight (barsize, mass, unit) VALUES (8, 0.395, 1), (10, 0.617, 1), (12, 0.888, 1), (14, 1.21, 1), (16, 1.58, 1), (20, 2.47, 1), (25, 3.85, 1), (32, 6.31, 1),
  (3, 0.376, 0), (4, 0.668, 0), (5, 1.043, 0), (6, 1.502, 0), (8, 2.67, 0);
-- shape 1, a straight bar; its pictures are blank placeholders
INSERT INTO t_shapes VALUES (1, 'straight', X'89504e470d0a1a0a0000000d49484452000000a00000005008060000009e5d7e34000000a74944415478daedd2310d00000cc3b0f227dd9298b4c78610258547910003624030200604036240302006040362403020060403624030200604036240302006040362403020060403624030200604036240302006c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48018100c8801c18018100c8801c18018100c8801c18018106e0cebde43aabfcace000000000049454e44ae426082', X'89504e470d0a1a0a0000000d49484452000000a00000005008060000009e5d7e34000000a74944415478daedd2310d00000cc3b0f227dd9298b4c78610258547910003624030200604036240302006040362403020060403624030200604036240302006040362403020060403624030200604036240302006c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48060400c0806c48018100c8801c18018100c8801c18018100c8801c18018106e0cebde43aabfcace000000000049454e44ae426082');
INSERT INTO t_parameters (shapeid, parameter, type, x, y) VALUES (1, 'a', 1, 60, 30);
INSERT INTO location (location, x, y) VALUES ('Tel Aviv', 180, 665), ('Haifa', 200, 745), ('Jerusalem', 220, 630), ('Beer Sheva', 180, 572);
INSERT INTO T_TEMPLATE_LOOKUP_VALUE VALUES (1, 'sunny'), (2, 'rainy'), (3, 'cloudy'), (11, 'dry'), (12, 'muddy'), (21, 'inProgress'), (22, 'stopped');

-- English texts (language 10, the code's fallback)
INSERT INTO t_alllanguagekeys (lang_id, key, value) VALUES
(10, 'Orientation', 'L2R'),
(10, 'DAYS_BEFORE_EXPIRY_4_ALERT', '14'),
(10, 'lblPasswordExpired', 'Your BarList licence has expired. Please contact the vendor to renew it.'),
(10, 'BarList', 'BarList'),
(10, 'frmBarList', 'Bar lists'),
(10, 'btnTemplate', 'Daily report templates'),
(10, 'btnFilterSupplier', 'Find suppliers'),
(10, 'btngotowebsite', 'Go to website'),
(10, 'websitelink', 'https://www.vendor.example/videos'),
(10, 'btnExit', 'Exit'),
(10, 'btnContinue', 'Continue'),
(10, 'btnSelect', 'Select file'),
(10, 'btnSaveAndProceed', 'Save and proceed'),
(10, 'btnDuplicate', 'Duplicate'),
(10, 'btnBarlist2Barlist', 'Barlist to Barlist'),
(10, 'ExportHoverMsg', 'Export the list with its bars and parameters'),
(10, 'LocationHoverMsg', 'Only bars whose location holds this text'),
(10, 'locationFilter', 'Location filter'),
(10, 'lblListNameNew', 'New list name'),
(10, 'frmDuplicateSaveAs', 'Save list as'),
(10, 'frmImportList', 'New list'),
(10, 'rbWithShapes', 'With shapes (CSV or XLS)'),
(10, 'rbWithoutShapes', 'Without shapes (XLS)'),
(10, 'lblImporMsg', 'The XLS file needs one sheet: bar id, steel type, diameter, quantity, length (cm), with headers in the first row.'),
(10, 'ProvideListName', 'Please provide a list name'),
(10, 'frmReprotHeading', 'Report heading'),
(10, 'lblGeneralHeader', 'General report header'),
(10, 'lblOrderHeader', 'Order report header'),
(10, 'lblFooter', 'Footer'),
(10, 'lblReportName', 'Report name'),
(10, 'lblLanguageNotification', 'The report is written in the report language'),
(10, 'gbSortBy', 'Sort by'),
(10, 'gbThenSortBy', 'Then sort by'),
(10, 'lblAscending', 'Ascending'),
(10, 'lblDesccending', 'Descending'),
(10, 'cbShapeColEmpty', 'Leave the shape column empty'),
(10, 'generalHeaderText', 'Bar list'),
(10, 'orderHeaderText', 'Order'),
(10, 'footerText', 'BarList'),
(10, 'lblProject', 'Project'),
(10, 'lblBarID', 'Bar'),
(10, 'lblSteelType', 'Steel'),
(10, 'lblDiameter', 'Diameter'),
(10, 'lblQuantity', 'Quantity'),
(10, 'gbParameters', 'Parameters'),
(10, 'UnitLength', 'Length'),
(10, 'UnitWeight', 'Weight'),
(10, 'lblTotalLength', 'Total length'),
(10, 'lblTotalWight', 'Total weight'),
(10, 'lblNameInDwg', 'Name in drawing'),
(10, 'lblElement', 'Element'),
(10, 'lblLocation', 'Location'),
(10, 'lblShapeId', 'Shape'),
(10, 'lblNote', 'Note'),
(10, 'lblBareImage', 'Drawing'),
(10, 'lblListNo', 'No.'),
(10, 'lblListName', 'List'),
(10, 'lblOwner', 'Owner'),
(10, 'lblInfo', 'Info'),
(10, 'lblDate', 'Date'),
(10, 'btnNewList', 'New list'),
(10, 'btnDuplicateList', 'Copy list by number'),
(10, 'btnGeneralReport', 'General report'),
(10, 'btnOrderReport', 'Order report'),
(10, 'pdffooterline1', ''),
(10, 'pdffooterline1link', ''),
(10, 'pdffooterline2', ''),
(10, 'pdffooterline2link', ''),
(10, 'pdffooterline3', ''),
(10, 'pdffooterline3link', ''),
(10, 'pdffooterline4', ''),
(10, 'pdffooterline4link', ''),
(10, 'frmSuppliers', 'Suppliers'),
(10, 'lblProjectLocation', 'Project location'),
(10, 'minDistanceSupplier', '30'),
(10, 'btnSupplierGO', 'GO'),
(10, 'lblDistance', 'Distance (km)'),
(10, 'lblFilterProduct', 'Product'),
(10, 'lblCode', 'Code'),
(10, 'lblSupplierName', 'Supplier'),
(10, 'lblSupplierLocation', 'Location'),
(10, 'lblSupplierPhone', 'Phone'),
(10, 'lblSupplierDescription', 'Description'),
(10, 'supplierInfoLink', 'Suppliers: www.vendor.example/suppliers'),
(10, 'lnkLblInfo2', 'Join the supplier list www.vendor.example/join'),
(10, 'supplierCentralMsg', 'Click the picture to open the supplier''s site'),
(10, 'lblMaterialOrTool', 'Material or tool'),
(10, 'lblItemName', 'Item'),
(10, 'lblCurrecny', 'Currency'),
(10, 'lblPriceBeforeTax', 'Price before tax'),
(10, 'lblPriceAfterTax', 'Price after tax'),
(10, 'lblPriceSource', 'Source'),
(10, 'btnBrowseLink', 'Browse'),
(10, 'provideDistanceMsg', 'Please provide a distance'),
(10, 'selectLocationMsg', 'Please select a location'),
(10, 'provideMissingValueMsg', 'Please provide a value to search for'),
(10, 'invalidCsvFileMsg', 'The supplier files are not valid'),
(10, 'lblSapakimLiscExpired', 'The supplier files have expired'),
(10, 'supplierLatestVersionLink', 'https://www.vendor.example/sapakim'),
(10, 'supplierDoesntExistMSG', 'No supplier found'),
(10, 'sapakimUpdatedInfo', 'The supplier files were updated. Please open the form again.'),
(10, 'frmTemplates', 'Daily report templates'),
(10, 'NoProjectSelected', 'No project selected'),
(10, 'errNoReportColumnsSelected', 'Please select report columns'),
(10, 'cbSelectAll', 'Select all'),
(10, 'lblNewProjectName', 'Project'),
(10, 'lbWeather', 'Weather'),
(10, 'lblSiteConditions', 'Site conditions'),
(10, 'lblStatus', 'Status'),
(10, 'lblFreeTxt', 'Free text'),
(10, 'lblReportColumns', 'Report columns'),
(10, 'lblFromDate', 'From'),
(10, 'lblToDate', 'To'),
(10, 'btnGenerateTemplateXLS', 'Generate Excel'),
(10, 'lblContractor', 'Contractor'),
(10, 'llbReportDate', 'Report date'),
(10, 'lblDay', 'Day'),
(10, 'lblNoOfEmployee', 'Employees'),
(10, 'lblTemperatureRange', 'Temperature'),
(10, 'lblRemark', 'Remarks'),
(10, 'lblToolsRemark', 'Tools'),
(10, 'lblDoneToday', 'Done today'),
(10, 'lblProjectLeaderComments', 'Project leader comments'),
(10, 'lblNatureOfExceptions', 'Exceptions'),
(10, 'lblPrintDate', 'Posting date'),
(10, 'lblProjectDate', 'Project start'),
(10, 'day0', 'Sunday'), (10, 'day1', 'Monday'), (10, 'day2', 'Tuesday'), (10, 'day3', 'Wednesday'), (10, 'day4', 'Thursday'), (10, 'day5', 'Friday'), (10, 'day6', 'Saturday'),
(10, 'sunny', 'Sunny'), (10, 'rainy', 'Rainy'), (10, 'cloudy', 'Cloudy'), (10, 'dry', 'Dry'), (10, 'muddy', 'Muddy'), (10, 'inProgress', 'In progress'), (10, 'stopped', 'Stopped');
