CREATE TABLE course (course_id serial PRIMARY KEY, course_name varchar(50) NOT NULL, periods_per_day int NOT NULL);
CREATE TABLE department (dept_code varchar(10) PRIMARY KEY, dept_name varchar(100) NOT NULL, course_id int NOT NULL REFERENCES course);
CREATE TABLE batch (batch_year int PRIMARY KEY);
CREATE TABLE attendance_period (
    dept_code varchar(10) REFERENCES department,
    batch_year int REFERENCES batch,
    day_name varchar(10),
    period int,
    PRIMARY KEY (dept_code, batch_year, day_name, period)
);

INSERT INTO course (course_name, periods_per_day) VALUES ('UG', 7), ('PG', 5), ('MPhil', 4);
INSERT INTO department VALUES ('CSE', 'Computer Science', 1), ('ECE', 'Electronics', 1), ('MATHS', 'Mathematics', 1), ('MBA', 'Business Administration', 2);
INSERT INTO batch VALUES (2025), (2026);
