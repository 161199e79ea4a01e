-- The game's data: the player, boxers, rings, careers, store packs, nations, rewards and the
-- limited-time offer. Run once to make the database in Application.persistentDataPath.
CREATE TABLE Player (Name TEXT, Nation TEXT, Boxer TEXT, Coins INTEGER, Bucks INTEGER);
INSERT INTO Player VALUES ('', '', 'B01', 500, 20);

CREATE TABLE Boxer (UID TEXT PRIMARY KEY, Name TEXT, Locked INTEGER, AwardCoins INTEGER,
    Health INTEGER, Power INTEGER, Speed INTEGER, Stamina INTEGER, Defense INTEGER, Technique INTEGER);
INSERT INTO Boxer VALUES ('B01', 'Rookie', 0, 50, 100, 10, 10, 10, 10, 10);
INSERT INTO Boxer VALUES ('B02', 'Iron Jack', 0, 60, 100, 12, 9, 11, 10, 8);
INSERT INTO Boxer VALUES ('B03', 'Tiger Lee', 0, 70, 110, 13, 14, 10, 11, 12);
INSERT INTO Boxer VALUES ('B04', 'Big Sam', 1, 90, 130, 18, 8, 14, 13, 9);
INSERT INTO Boxer VALUES ('B05', 'Flash Diaz', 1, 110, 120, 15, 20, 15, 14, 16);
INSERT INTO Boxer VALUES ('B06', 'The Hammer', 1, 150, 150, 22, 15, 19, 18, 17);

CREATE TABLE Scene (UID TEXT PRIMARY KEY, Name TEXT, Locked INTEGER);
INSERT INTO Scene VALUES ('S01', 'Street Gym', 0);
INSERT INTO Scene VALUES ('S02', 'City Arena', 1);
INSERT INTO Scene VALUES ('S03', 'National Hall', 1);
INSERT INTO Scene VALUES ('S04', 'Grand Palace', 1);
INSERT INTO Scene VALUES ('S05', 'World Dome', 1);

-- Boxers are the league's opponents in fight order; Rewards are the bucks for final ranks 1 to 4;
-- Progress is the league's state as CareerManager keeps it ('' before the first fight).
CREATE TABLE Career (No INTEGER PRIMARY KEY, Name TEXT, Scene TEXT, Boxers TEXT, State TEXT,
    Rewards TEXT, Progress TEXT);
INSERT INTO Career VALUES (1, 'Amateur Cup', 'S01', 'B02,B03,B04', 'Available', '10,6,3,1', '');
INSERT INTO Career VALUES (2, 'City League', 'S02', 'B04,B02,B05', 'Unavailable', '15,9,5,2', '');
INSERT INTO Career VALUES (3, 'National Title', 'S03', 'B05,B03,B04', 'Unavailable', '20,12,6,3', '');
INSERT INTO Career VALUES (4, 'Continental Belt', 'S04', 'B06,B05,B04', 'Unavailable', '30,18,9,4', '');
INSERT INTO Career VALUES (5, 'World Championship', 'S05', 'B06,B05,B04', 'Unavailable', '50,30,15,5', '');

-- Store packs: coins pack NO n is product n - 1, bucks pack NO n is product n + 5.
CREATE TABLE Coins (NO INTEGER PRIMARY KEY, Count INTEGER, PriceDollars REAL);
INSERT INTO Coins VALUES (1, 1000, 0.99);
INSERT INTO Coins VALUES (2, 3000, 1.99);
INSERT INTO Coins VALUES (3, 6000, 2.99);
INSERT INTO Coins VALUES (4, 15000, 4.99);
INSERT INTO Coins VALUES (5, 35000, 9.99);
INSERT INTO Coins VALUES (6, 80000, 19.99);

CREATE TABLE Bucks (NO INTEGER PRIMARY KEY, Count INTEGER, PriceDollars REAL);
INSERT INTO Bucks VALUES (1, 10, 0.99);
INSERT INTO Bucks VALUES (2, 25, 1.99);
INSERT INTO Bucks VALUES (3, 60, 3.99);
INSERT INTO Bucks VALUES (4, 130, 7.99);

CREATE TABLE Nations (UID TEXT PRIMARY KEY, Name TEXT, Continent TEXT);
INSERT INTO Nations VALUES ('CN', 'China', 'Asia');
INSERT INTO Nations VALUES ('JP', 'Japan', 'Asia');
INSERT INTO Nations VALUES ('PH', 'Philippines', 'Asia');
INSERT INTO Nations VALUES ('GB', 'United Kingdom', 'Europe');
INSERT INTO Nations VALUES ('DE', 'Germany', 'Europe');
INSERT INTO Nations VALUES ('UA', 'Ukraine', 'Europe');
INSERT INTO Nations VALUES ('US', 'United States', 'America');
INSERT INTO Nations VALUES ('MX', 'Mexico', 'America');
INSERT INTO Nations VALUES ('BR', 'Brazil', 'America');
INSERT INTO Nations VALUES ('GH', 'Ghana', 'Africa');
INSERT INTO Nations VALUES ('ZA', 'South Africa', 'Africa');
INSERT INTO Nations VALUES ('AU', 'Australia', 'Oceania');

-- Rewards by kind: the seven daily bonus days and the tutorial gift. UID is what is credited.
CREATE TABLE Remaining (Kind TEXT PRIMARY KEY, UID TEXT, Count INTEGER);
INSERT INTO Remaining VALUES ('Day1', 'Coins', 100);
INSERT INTO Remaining VALUES ('Day2', 'Coins', 200);
INSERT INTO Remaining VALUES ('Day3', 'Energy', 2);
INSERT INTO Remaining VALUES ('Day4', 'Coins', 400);
INSERT INTO Remaining VALUES ('Day5', 'Bucks', 2);
INSERT INTO Remaining VALUES ('Day6', 'Coins', 800);
INSERT INTO Remaining VALUES ('Day7', 'Bucks', 5);
INSERT INTO Remaining VALUES ('TutorialGift', 'Coins', 300);

-- The offer starts when first seen (Start, Unix seconds; 0 before) and runs Duration seconds.
CREATE TABLE LTOffer (UID TEXT PRIMARY KEY, Name TEXT, Price INTEGER, Coins INTEGER, Energy INTEGER,
    Duration INTEGER, Start INTEGER, Bought INTEGER);
INSERT INTO LTOffer VALUES ('LTO1', 'Starter Pack', 5, 5000, 5, 86400, 0, 0);
