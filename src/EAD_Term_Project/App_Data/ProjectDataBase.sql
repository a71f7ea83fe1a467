CREATE TABLE CollegeRequests (Id INT AUTO_INCREMENT PRIMARY KEY, Address VARCHAR(255), City VARCHAR(255), Password VARCHAR(255),
  Category VARCHAR(255), Picture VARCHAR(255), Description VARCHAR(2000), Name VARCHAR(255), Admission_Date DATETIME, Year VARCHAR(255), Added VARCHAR(255));
CREATE TABLE Colleges (Id INT AUTO_INCREMENT PRIMARY KEY, Request_Id INT, FOREIGN KEY (Request_Id) REFERENCES CollegeRequests(Id));
CREATE TABLE Degrees (Id INT AUTO_INCREMENT PRIMARY KEY, DegreeName VARCHAR(255));
CREATE TABLE College_Degree (Id INT AUTO_INCREMENT PRIMARY KEY, Degree_Id INT, College_Id INT, Max_Result INT, Min_Result INT,
  Average_Result INT, Subject_Fees INT, FOREIGN KEY (Degree_Id) REFERENCES Degrees(Id), FOREIGN KEY (College_Id) REFERENCES Colleges(Id));
CREATE TABLE Admins (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255), Email VARCHAR(255), Password VARCHAR(255));
CREATE TABLE Clients (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255), Email VARCHAR(255), Password VARCHAR(255));
CREATE TABLE Items (Id INT AUTO_INCREMENT PRIMARY KEY, Name VARCHAR(255), Price INT NOT NULL, Category VARCHAR(255), PicName VARCHAR(255), PicPath VARCHAR(255));

INSERT INTO Degrees (DegreeName) VALUES ('BSCS'), ('BSSE'), ('BSEE'), ('MBBS'), ('BBA');
INSERT INTO CollegeRequests (Name, Password, City, Address, Category, Picture, Description, Added) VALUES
  ('UET', 'uet123', 'lahore', 'GT Road', 'Engineering', '../../Files/1.jpg', 'University of Engineering and Technology', 'yes'),
  ('FAST', 'fast123', 'islamabad', 'H-11', 'Engineering', '../../Files/2.jpg', 'National University of Computer and Emerging Sciences', 'yes'),
  ('KEMU', 'kemu123', 'lahore', 'Mall Road', 'Medical', '../../Files/3.jpg', 'King Edward Medical University', 'yes'),
  ('LUMS', 'lums123', 'lahore', 'DHA', 'Business', '../../Files/4.jpg', 'Lahore University of Management Sciences', 'yes');
INSERT INTO Colleges (Request_Id) VALUES (1), (2), (3), (4);
INSERT INTO College_Degree (College_Id, Degree_Id, Max_Result, Min_Result, Average_Result, Subject_Fees) VALUES
  (1, 1, 900, 700, 800, 50000), (1, 3, 880, 650, 760, 45000), (2, 1, 950, 750, 850, 120000), (2, 2, 920, 720, 820, 110000),
  (3, 4, 1000, 900, 950, 30000);
INSERT INTO Admins (Name, Email, Password) VALUES ('admin', 'admin@shop.com', 'admin123');
