-- The site's database (MariaDB): tables, lookup rows, the database login and every stored
-- procedure that the pages call. The start script loads it when the database is missing.
CREATE DATABASE IF NOT EXISTS enterprise;
USE enterprise;

CREATE TABLE billingcategory (id INT PRIMARY KEY, name VARCHAR(50) NOT NULL);
CREATE TABLE billstatus (id INT PRIMARY KEY, name VARCHAR(50) NOT NULL);
CREATE TABLE paymentmethod (id INT PRIMARY KEY, name VARCHAR(50) NOT NULL);
CREATE TABLE bank (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL);
CREATE TABLE branch (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL);
CREATE TABLE designation (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL);
CREATE TABLE salarytype (id INT AUTO_INCREMENT PRIMARY KEY, name VARCHAR(100) NOT NULL);
CREATE TABLE users (id INT AUTO_INCREMENT PRIMARY KEY, loginname VARCHAR(50) NOT NULL UNIQUE, loginpassword VARCHAR(100) NOT NULL);
CREATE TABLE inventory (id INT AUTO_INCREMENT PRIMARY KEY, itemtype VARCHAR(100) NOT NULL, quantity INT NOT NULL);

CREATE TABLE utilitybill (
    id INT AUTO_INCREMENT PRIMARY KEY,
    categoryid INT NOT NULL,
    amountbefore BIGINT NOT NULL,
    amountafter BIGINT NOT NULL,
    billdate DATE NOT NULL DEFAULT (CURRENT_DATE),
    dueon DATE NOT NULL,
    statusid INT NOT NULL DEFAULT 1);

CREATE TABLE utilitypayment (
    id INT AUTO_INCREMENT PRIMARY KEY,
    billid INT NOT NULL,
    amount BIGINT NOT NULL,
    paidon DATE NOT NULL,
    methodid INT NOT NULL,
    chequeno VARCHAR(50),
    chequename VARCHAR(100),
    chequedate DATE,
    bankid INT,
    owner VARCHAR(100));

CREATE TABLE finance (
    id INT AUTO_INCREMENT PRIMARY KEY,
    payee VARCHAR(100) NOT NULL,
    dueon DATE NOT NULL,
    comments VARCHAR(500) NOT NULL,
    amount BIGINT NOT NULL,
    entrydate DATE NOT NULL DEFAULT (CURRENT_DATE),
    statusid INT NOT NULL DEFAULT 1);

CREATE TABLE financepayment (
    id INT AUTO_INCREMENT PRIMARY KEY,
    financeid INT NOT NULL,
    amount BIGINT NOT NULL,
    paidon DATE NOT NULL,
    methodid INT NOT NULL,
    chequeno VARCHAR(50),
    chequename VARCHAR(100),
    chequedate DATE,
    bankid INT,
    owner VARCHAR(100));

CREATE TABLE employee (
    id INT AUTO_INCREMENT PRIMARY KEY,
    name VARCHAR(100) NOT NULL,
    fathername VARCHAR(100) NOT NULL,
    idcardno VARCHAR(20) NOT NULL,
    address VARCHAR(200) NOT NULL,
    phone1 VARCHAR(20) NOT NULL,
    phone2 VARCHAR(20) NOT NULL,
    phone3 VARCHAR(20) NOT NULL,
    hiredon DATE NOT NULL,
    basicsalary BIGINT NOT NULL,
    designationid INT NOT NULL,
    branchid INT NOT NULL,
    salarytypeid INT NOT NULL);

CREATE TABLE attendance (
    id INT AUTO_INCREMENT PRIMARY KEY,
    employeeid INT NOT NULL,
    attendday DATE NOT NULL,
    entryat DATETIME NOT NULL,
    leavingat DATETIME NOT NULL);

CREATE TABLE employeeleave (
    id INT AUTO_INCREMENT PRIMARY KEY,
    employeeid INT NOT NULL,
    leaveday DATE NOT NULL,
    comment VARCHAR(500) NOT NULL);

CREATE TABLE salarypayment (
    id INT AUTO_INCREMENT PRIMARY KEY,
    employeeid INT NOT NULL,
    salarymonth VARCHAR(20) NOT NULL,
    amount BIGINT NOT NULL,
    paidon DATE NOT NULL,
    methodid INT NOT NULL,
    chequeno VARCHAR(50),
    chequename VARCHAR(100),
    chequedate DATE,
    bankid INT,
    owner VARCHAR(100));

INSERT INTO billingcategory VALUES (1, 'Gas'), (2, 'Electricity'), (3, 'PTCL'), (4, 'GST');
INSERT INTO billstatus VALUES (1, 'Unpaid'), (2, 'Paid'), (3, 'Partially paid');
INSERT INTO paymentmethod VALUES (1, 'Cheque'), (2, 'Pay Order'), (3, 'Cash');
INSERT INTO bank (name) VALUES ('National Bank'), ('Allied Bank'), ('Habib Bank');
INSERT INTO branch (name) VALUES ('Head Office'), ('City Branch');
INSERT INTO designation (name) VALUES ('Manager'), ('Accountant'), ('Clerk');
INSERT INTO salarytype (name) VALUES ('Monthly'), ('Daily wages');
INSERT INTO users (loginname, loginpassword) VALUES ('manager', 'manager123');

CREATE USER IF NOT EXISTS 'enterprise'@'localhost' IDENTIFIED BY 'enterprise';
GRANT ALL PRIVILEGES ON enterprise.* TO 'enterprise'@'localhost';

DELIMITER //

-- Sign-in
CREATE PROCEDURE sp_GMOlogin(IN username VARCHAR(50), IN password VARCHAR(100))
BEGIN
    SELECT COUNT(*) FROM users WHERE loginname = username AND loginpassword = BINARY password;
END//

-- Lists: Text and Value; the AutoPostBack lists begin with "select" (0)
CREATE PROCEDURE sp_gmoutilitybill(IN BILLINGCATEGORY INT)
BEGIN
    SELECT 'select' AS Text, 0 AS Value
    UNION ALL
    SELECT CONCAT('Bill ', id, ': ', amountbefore, ' Rs, due ', dueon), id FROM utilitybill
    WHERE categoryid = BILLINGCATEGORY AND statusid <> 2
    ORDER BY Value;
END//

CREATE PROCEDURE sp_GMOpaymentmethod()
BEGIN
    SELECT 'select' AS Text, 0 AS Value UNION ALL SELECT name, id FROM paymentmethod ORDER BY Value;
END//

CREATE PROCEDURE sp_GetGMOfinance()
BEGIN
    SELECT 'select' AS Text, 0 AS Value
    UNION ALL
    SELECT CONCAT(id, ': ', payee, ', ', amount, ' Rs'), id FROM finance WHERE statusid <> 2
    ORDER BY Value;
END//

CREATE PROCEDURE sp_GetGMOsalaryemployeefuelname()
BEGIN
    SELECT 'select' AS Text, 0 AS Value UNION ALL SELECT name, id FROM employee ORDER BY Value;
END//

CREATE PROCEDURE sp_Getseniormanageremployeename()
BEGIN
    SELECT name AS Text, id AS Value FROM employee ORDER BY id;
END//

CREATE PROCEDURE sp_seniormanagerbankname()
BEGIN
    SELECT name AS Text, id AS Value FROM bank ORDER BY id;
END//

CREATE PROCEDURE sp_GetSeniormanagerbranchname()
BEGIN
    SELECT name AS Text, id AS Value FROM branch ORDER BY id;
END//

CREATE PROCEDURE sp_GetSeniorManagerDesignationname()
BEGIN
    SELECT name AS Text, id AS Value FROM designation ORDER BY id;
END//

CREATE PROCEDURE sp_GetGMOsalarytype()
BEGIN
    SELECT name AS Text, id AS Value FROM salarytype ORDER BY id;
END//

-- Utility bills
CREATE PROCEDURE sp_SeniorManagerInsertBillDetail(IN Amountwithinduedate BIGINT, IN Amountafterduedate BIGINT, IN Duedate DATE, IN Billcategory INT)
BEGIN
    INSERT INTO utilitybill (categoryid, amountbefore, amountafter, dueon)
    VALUES (Billcategory, Amountwithinduedate, Amountafterduedate, Duedate);
END//

CREATE PROCEDURE sp_utilitybill(IN UBID INT, IN billcategory INT)
BEGIN
    SELECT amountbefore, amountafter, dueon FROM utilitybill WHERE id = UBID AND categoryid = billcategory;
END//

CREATE PROCEDURE sp_GMOutilitybillpaid(IN UBID INT, IN utilitybill INT, IN billstatus INT, IN methodtype INT, IN methodno VARCHAR(50),
    IN cheqname VARCHAR(100), IN cheqdatetime DATE, IN cheqamount BIGINT, IN paiddate DATE, IN bank INT, IN accountowner VARCHAR(100))
BEGIN
    INSERT INTO utilitypayment (billid, amount, paidon, methodid, chequeno, chequename, chequedate, bankid, owner)
    VALUES (utilitybill, cheqamount, paiddate, methodtype, methodno, cheqname, cheqdatetime, bank, accountowner);
    UPDATE utilitybill SET statusid = billstatus WHERE id = UBID;
END//

CREATE PROCEDURE sp_GMOutilitybillcash(IN UBID INT, IN utilitybill INT, IN billstatus INT, IN methodtype INT, IN cheqamount BIGINT, IN paiddate DATE)
BEGIN
    INSERT INTO utilitypayment (billid, amount, paidon, methodid) VALUES (utilitybill, cheqamount, paiddate, methodtype);
    UPDATE utilitybill SET statusid = billstatus WHERE id = UBID;
END//

CREATE PROCEDURE sp_GMOutilitypaidbillreport()
BEGIN
    SELECT b.id, c.name, b.amountbefore, b.billdate, b.dueon,
        CAST((SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id) AS SIGNED), s.name
    FROM utilitybill b JOIN billingcategory c ON c.id = b.categoryid JOIN billstatus s ON s.id = b.statusid
    WHERE b.statusid = 2 ORDER BY b.id;
END//

CREATE PROCEDURE sp_GMOpartiallypaidutilitybillreport()
BEGIN
    SELECT b.id, c.name, b.amountbefore,
        CAST((SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id) AS SIGNED),
        b.billdate, b.dueon, s.name,
        (SELECT DATE_FORMAT(MAX(p.paidon), '%d %M %Y') FROM utilitypayment p WHERE p.billid = b.id)
    FROM utilitybill b JOIN billingcategory c ON c.id = b.categoryid JOIN billstatus s ON s.id = b.statusid
    WHERE b.statusid = 3 ORDER BY b.id;
END//

CREATE PROCEDURE sp_GMOunpaidutilitybillreport()
BEGIN
    SELECT b.id, c.name, b.amountbefore,
        CAST((SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id) AS SIGNED), b.dueon, s.name
    FROM utilitybill b JOIN billingcategory c ON c.id = b.categoryid JOIN billstatus s ON s.id = b.statusid
    WHERE b.statusid = 1 ORDER BY b.id;
END//

-- Finance
CREATE PROCEDURE sp_GMOfinanceInsertDetail(IN financename VARCHAR(100), IN financeduedate DATE, IN financetextarea VARCHAR(500), IN financeamount BIGINT)
BEGIN
    INSERT INTO finance (payee, dueon, comments, amount) VALUES (financename, financeduedate, financetextarea, financeamount);
END//

CREATE PROCEDURE sp_gmofinanceform(IN EmployeeID INT)
BEGIN
    SELECT f.id, f.dueon, f.comments, f.amount,
        CAST(f.amount - (SELECT COALESCE(SUM(p.amount), 0) FROM financepayment p WHERE p.financeid = f.id) AS SIGNED)
    FROM finance f WHERE f.id = EmployeeID;
END//

CREATE PROCEDURE sp_GMOfinancebillcash(IN EmployeeID INT, IN financeamount BIGINT, IN financepaiddate DATE, IN methodtype INT,
    IN cheqno VARCHAR(50), IN payodername VARCHAR(100), IN payoderdate DATE, IN bank INT, IN accountowner VARCHAR(100))
BEGIN
    INSERT INTO financepayment (financeid, amount, paidon, methodid, chequeno, chequename, chequedate, bankid, owner)
    VALUES (EmployeeID, financeamount, financepaiddate, methodtype, cheqno, payodername, payoderdate, bank, accountowner);
    UPDATE finance SET statusid = IF((SELECT SUM(p.amount) FROM financepayment p WHERE p.financeid = EmployeeID) >= amount, 2, 3)
    WHERE id = EmployeeID;
END//

CREATE PROCEDURE sp_GMOfinancebillcash2(IN EmployeeID INT, IN financeamount BIGINT, IN financepaiddate DATE, IN methodtype INT)
BEGIN
    INSERT INTO financepayment (financeid, amount, paidon, methodid) VALUES (EmployeeID, financeamount, financepaiddate, methodtype);
    UPDATE finance SET statusid = IF((SELECT SUM(p.amount) FROM financepayment p WHERE p.financeid = EmployeeID) >= amount, 2, 3)
    WHERE id = EmployeeID;
END//

CREATE PROCEDURE sp_GMOfetchpaidfinancereport()
BEGIN
    SELECT f.id, f.payee, m.name, p.paidon, p.chequename, p.amount, COALESCE(p.chequedate, p.paidon), k.name, s.name
    FROM finance f JOIN financepayment p ON p.financeid = f.id JOIN billstatus s ON s.id = f.statusid
    LEFT JOIN paymentmethod m ON m.id = p.methodid LEFT JOIN bank k ON k.id = p.bankid
    WHERE f.statusid = 2 ORDER BY f.id, p.id;
END//

CREATE PROCEDURE sp_GMOfetchpaidchequefullpaidfinancereport()
BEGIN
    SELECT f.id, f.payee, f.comments, f.amount, p.amount, f.dueon, p.chequeno, p.paidon, m.name, k.name, p.owner
    FROM finance f JOIN financepayment p ON p.financeid = f.id
    JOIN paymentmethod m ON m.id = p.methodid LEFT JOIN bank k ON k.id = p.bankid
    WHERE f.statusid = 2 AND p.methodid IN (1, 2) ORDER BY f.id, p.id;
END//

CREATE PROCEDURE sp_GMOfetchpartiallypaidfinancereport()
BEGIN
    SELECT f.id, f.payee, f.comments, p.paidon, f.amount, p.amount, f.dueon, p.chequeno, m.name, k.name
    FROM finance f JOIN financepayment p ON p.financeid = f.id
    LEFT JOIN paymentmethod m ON m.id = p.methodid LEFT JOIN bank k ON k.id = p.bankid
    WHERE f.statusid = 3 ORDER BY f.id, p.id;
END//

CREATE PROCEDURE sp_GMOfetchpaidchequepartiallypaidfinancereport()
BEGIN
    SELECT f.id, f.payee, f.comments, f.amount, p.amount, f.dueon, p.chequeno, p.paidon,
        CAST(t.paid AS SIGNED), CAST(f.amount - t.paid AS SIGNED), m.name
    FROM finance f JOIN financepayment p ON p.financeid = f.id
    JOIN (SELECT financeid, SUM(amount) AS paid FROM financepayment GROUP BY financeid) t ON t.financeid = f.id
    JOIN paymentmethod m ON m.id = p.methodid
    WHERE f.statusid = 3 AND p.methodid IN (1, 2) ORDER BY f.id, p.id;
END//

CREATE PROCEDURE sp_GMOfetchunpaidfinancereport()
BEGIN
    SELECT id, payee, entrydate, amount, amount, DATE_FORMAT(dueon, '%d %M %Y') FROM finance WHERE statusid = 1 ORDER BY id;
END//

-- Dashboard: the "fuel" figures and lists read the finance records
CREATE PROCEDURE sp_GMOFetchFinanceFuelUnpaidReport()
BEGIN
    SELECT f.id, f.payee, f.dueon, f.amount, 0, s.name FROM finance f JOIN billstatus s ON s.id = f.statusid
    WHERE f.statusid = 1 ORDER BY f.dueon, f.id;
END//

CREATE PROCEDURE sp_GMOFetchFinanceFuelPartiallyReport()
BEGIN
    SELECT f.id, f.payee, f.dueon, f.amount,
        CAST((SELECT SUM(p.amount) FROM financepayment p WHERE p.financeid = f.id) AS SIGNED), s.name
    FROM finance f JOIN billstatus s ON s.id = f.statusid
    WHERE f.statusid = 3 ORDER BY f.dueon, f.id;
END//

CREATE PROCEDURE sp_GMOFetchFinanceFuelPAIDReporttop5()
BEGIN
    SELECT f.payee, f.amount, DATE_FORMAT(MAX(p.paidon), '%d %M %Y') FROM finance f JOIN financepayment p ON p.financeid = f.id
    WHERE f.statusid = 2 GROUP BY f.id, f.payee, f.amount ORDER BY MAX(p.paidon) DESC, f.id DESC LIMIT 5;
END//

CREATE PROCEDURE sp_GMOFetchFinanceFueluNPAIDReporttop5()
BEGIN
    SELECT payee, amount, dueon FROM finance WHERE statusid = 1 ORDER BY dueon, id LIMIT 5;
END//

CREATE PROCEDURE sp_GMOFetchFinanceFuelPartiallyReporttop5()
BEGIN
    SELECT payee FROM finance WHERE statusid = 3 ORDER BY dueon, id LIMIT 5;
END//

CREATE PROCEDURE sp_dashboardGMOfuelneed()
BEGIN
    SELECT COUNT(*) FROM finance WHERE statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardGMOunpaidbillrequest()
BEGIN
    SELECT COUNT(*) FROM utilitybill WHERE statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardGMOinventoryneed()
BEGIN
    SELECT COUNT(*) FROM inventory;
END//

CREATE PROCEDURE sp_dashboardGMOinventorytypeneed()
BEGIN
    SELECT COUNT(DISTINCT itemtype) FROM inventory;
END//

CREATE PROCEDURE sp_dashboardGMOgasbill()
BEGIN
    SELECT CAST(COALESCE(SUM(p.amount), 0) AS SIGNED) FROM utilitypayment p JOIN utilitybill b ON b.id = p.billid WHERE b.categoryid = 1;
END//

CREATE PROCEDURE sp_dashboardGMOelectbill()
BEGIN
    SELECT CAST(COALESCE(SUM(p.amount), 0) AS SIGNED) FROM utilitypayment p JOIN utilitybill b ON b.id = p.billid WHERE b.categoryid = 2;
END//

CREATE PROCEDURE sp_dashboardGMOptclbill()
BEGIN
    SELECT CAST(COALESCE(SUM(p.amount), 0) AS SIGNED) FROM utilitypayment p JOIN utilitybill b ON b.id = p.billid WHERE b.categoryid = 3;
END//

CREATE PROCEDURE sp_dashboardfuelbillpaid()
BEGIN
    SELECT CAST(COALESCE(SUM(amount), 0) AS SIGNED) FROM financepayment;
END//

CREATE PROCEDURE sp_dashboardGMOgasbillunpaid()
BEGIN
    SELECT CAST(COALESCE(SUM(b.amountbefore - (SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id)), 0) AS SIGNED)
    FROM utilitybill b WHERE b.categoryid = 1 AND b.statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardGMOelectbillunpaid()
BEGIN
    SELECT CAST(COALESCE(SUM(b.amountbefore - (SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id)), 0) AS SIGNED)
    FROM utilitybill b WHERE b.categoryid = 2 AND b.statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardGMOptclbillunpaid()
BEGIN
    SELECT CAST(COALESCE(SUM(b.amountbefore - (SELECT COALESCE(SUM(p.amount), 0) FROM utilitypayment p WHERE p.billid = b.id)), 0) AS SIGNED)
    FROM utilitybill b WHERE b.categoryid = 3 AND b.statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardfuelbillunpaid()
BEGIN
    SELECT CAST(COALESCE(SUM(f.amount - (SELECT COALESCE(SUM(p.amount), 0) FROM financepayment p WHERE p.financeid = f.id)), 0) AS SIGNED)
    FROM finance f WHERE f.statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardgasduedateunpaid()
BEGIN
    SELECT DATE_FORMAT(MIN(dueon), '%d %M %Y') FROM utilitybill WHERE categoryid = 1 AND statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardelectduedateunpaid()
BEGIN
    SELECT DATE_FORMAT(MIN(dueon), '%d %M %Y') FROM utilitybill WHERE categoryid = 2 AND statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardptclduedateunpaid()
BEGIN
    SELECT DATE_FORMAT(MIN(dueon), '%d %M %Y') FROM utilitybill WHERE categoryid = 3 AND statusid <> 2;
END//

CREATE PROCEDURE sp_dashboardfuelduedateunpaid()
BEGIN
    SELECT DATE_FORMAT(MIN(dueon), '%d %M %Y') FROM finance WHERE statusid <> 2;
END//

-- Employees
CREATE PROCEDURE sp_Seniormanageremployee(IN Empname VARCHAR(100), IN Empfathername VARCHAR(100), IN cnic VARCHAR(20), IN Empaddress VARCHAR(200),
    IN primaryphone VARCHAR(20), IN secondaryphone VARCHAR(20), IN additionalphone VARCHAR(20), IN hiringdate DATE, IN salary BIGINT,
    IN designation INT, IN branch INT, IN salarytype INT)
BEGIN
    INSERT INTO employee (name, fathername, idcardno, address, phone1, phone2, phone3, hiredon, basicsalary, designationid, branchid, salarytypeid)
    VALUES (Empname, Empfathername, cnic, Empaddress, primaryphone, secondaryphone, additionalphone, hiringdate, salary, designation, branch, salarytype);
END//

CREATE PROCEDURE sp_seniormanagerattendance(IN EID INT, IN daydate DATE, IN entrytime DATETIME, IN leavingtime DATETIME)
BEGIN
    INSERT INTO attendance (employeeid, attendday, entryat, leavingat) VALUES (EID, daydate, entrytime, leavingtime);
END//

CREATE PROCEDURE sp_GMOleave(IN EmployeeID INT, IN leavedate DATE, IN leavecomment VARCHAR(500))
BEGIN
    INSERT INTO employeeleave (employeeid, leaveday, comment) VALUES (EmployeeID, leavedate, leavecomment);
END//

CREATE PROCEDURE sp_seniormanagersalarytype(IN EID INT, IN salarytype INT)
BEGIN
    UPDATE employee SET salarytypeid = salarytype WHERE id = EID;
END//

CREATE PROCEDURE sp_GMOattandancesheet()
BEGIN
    SELECT e.id, e.name, a.attendday, r.name,
        CONCAT('Present ', DATE_FORMAT(a.entryat, '%H:%i'), ' to ', DATE_FORMAT(a.leavingat, '%H:%i'))
    FROM attendance a JOIN employee e ON e.id = a.employeeid LEFT JOIN branch r ON r.id = e.branchid
    UNION ALL
    SELECT e.id, e.name, l.leaveday, r.name, CONCAT('Leave: ', l.comment)
    FROM employeeleave l JOIN employee e ON e.id = l.employeeid LEFT JOIN branch r ON r.id = e.branchid
    ORDER BY 3, 1;
END//

-- Salary of employee intempid for month strmonth (a month name) of its latest year not after
-- today: salary, per day, calculated pay (per day times days present), days in the month, days
-- present.
CREATE PROCEDURE sp_empsalpaidform(IN strmonth VARCHAR(20), IN intempid INT)
BEGIN
    DECLARE thisyear DATE DEFAULT STR_TO_DATE(CONCAT('1 ', strmonth, ' ', YEAR(CURDATE())), '%e %M %Y');
    DECLARE firstday DATE DEFAULT thisyear - INTERVAL (thisyear > CURDATE()) YEAR;
    DECLARE monthdays INT DEFAULT DAY(LAST_DAY(firstday));
    DECLARE present INT DEFAULT (SELECT COUNT(DISTINCT attendday) FROM attendance
        WHERE employeeid = intempid AND attendday BETWEEN firstday AND LAST_DAY(firstday));
    SELECT basicsalary, CAST(ROUND(basicsalary / monthdays) AS SIGNED), CAST(ROUND(basicsalary / monthdays) * present AS SIGNED),
        monthdays, present
    FROM employee WHERE id = intempid;
END//

CREATE PROCEDURE sp_GMOsalarypaidinsertform(IN EmployeeID INT, IN monthyear VARCHAR(20), IN paidamount BIGINT, IN paiddate DATE, IN methodtype INT,
    IN cheqno VARCHAR(50), IN cheqname VARCHAR(100), IN cheqdatetime DATE, IN bank INT, IN accountowner VARCHAR(100))
BEGIN
    INSERT INTO salarypayment (employeeid, salarymonth, amount, paidon, methodid, chequeno, chequename, chequedate, bankid, owner)
    VALUES (EmployeeID, monthyear, paidamount, paiddate, methodtype, cheqno, cheqname, cheqdatetime, bank, accountowner);
END//

CREATE PROCEDURE sp_GMOsalarypaidinsertformcash(IN EmployeeID INT, IN monthyear VARCHAR(20), IN paidamount BIGINT, IN paiddate DATE, IN methodtype INT)
BEGIN
    INSERT INTO salarypayment (employeeid, salarymonth, amount, paidon, methodid) VALUES (EmployeeID, monthyear, paidamount, paiddate, methodtype);
END//

CREATE PROCEDURE sp_GMOCurrentmonthsalarymaintaince()
BEGIN
    SELECT e.id, e.name, t.name,
        (SELECT COUNT(DISTINCT a.attendday) FROM attendance a WHERE a.employeeid = e.id
            AND a.attendday BETWEEN CURDATE() - INTERVAL DAY(CURDATE()) - 1 DAY AND LAST_DAY(CURDATE())),
        e.basicsalary,
        (SELECT CAST(COALESCE(SUM(s.amount), 0) AS SIGNED) FROM salarypayment s WHERE s.employeeid = e.id
            AND s.salarymonth = CONCAT(MONTHNAME(CURDATE()), YEAR(CURDATE()))),
        (SELECT DATE_FORMAT(MAX(s.paidon), '%d %M %Y') FROM salarypayment s WHERE s.employeeid = e.id
            AND s.salarymonth = CONCAT(MONTHNAME(CURDATE()), YEAR(CURDATE())))
    FROM employee e LEFT JOIN salarytype t ON t.id = e.salarytypeid ORDER BY e.id;
END//

CREATE PROCEDURE sp_GMOpaidsalarylist()
BEGIN
    SELECT s.id, e.name, s.salarymonth, s.amount, s.paidon, s.owner, m.name
    FROM salarypayment s JOIN employee e ON e.id = s.employeeid LEFT JOIN paymentmethod m ON m.id = s.methodid
    ORDER BY s.id;
END//

DELIMITER ;
