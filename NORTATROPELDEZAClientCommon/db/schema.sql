-- The queue system's data, as the client programs read and change it (PostgreSQL).
DROP VIEW IF EXISTS v_employee_department;
DROP TABLE IF EXISTS his_prescription, his_message, queue, room_doctor, employee_department, employee, room, department;

CREATE TABLE department (
    department_id   text PRIMARY KEY,
    department_name text NOT NULL
);

-- room_id is also the bus address of the room's call pad (0-255).
CREATE TABLE room (
    room_id       text PRIMARY KEY,
    room_name     text NOT NULL,
    department_id text NOT NULL REFERENCES department
);

-- password: the login password; id_card_no: its last six digits are the other password.
CREATE TABLE employee (
    employee_id   text PRIMARY KEY,
    employee_name text NOT NULL,
    password      text,
    id_card_no    text
);

CREATE TABLE employee_department (
    employee_id   text NOT NULL REFERENCES employee,
    department_id text NOT NULL REFERENCES department,
    PRIMARY KEY (employee_id, department_id)
);

-- The doctor signed into each room.
CREATE TABLE room_doctor (
    room_id       text PRIMARY KEY REFERENCES room,
    department_id text,
    doctor_id     text NOT NULL REFERENCES employee
);

CREATE VIEW v_employee_department AS
    SELECT e.employee_id, e.employee_name AS doctor_name, d.department_id, d.department_name
    FROM employee e
    JOIN employee_department ed ON ed.employee_id = e.employee_id
    JOIN department d ON d.department_id = ed.department_id;

-- state_id: 0 not checked in, 1 waiting, 2 missed, 5 with the doctor, 6 finished.
-- queue_type_name is the number prefix, queue_num the number within it, queue_order the place in line.
CREATE TABLE queue (
    queue_id         serial PRIMARY KEY,
    queue_date       date NOT NULL DEFAULT current_date,
    pati_info_id     text,
    pati_info_name   text,
    department_id    text NOT NULL REFERENCES department,
    department_name  text,
    room_id          text REFERENCES room,
    doctor_id        text REFERENCES employee,
    state_id         integer NOT NULL DEFAULT 0,
    queue_type_name  text NOT NULL DEFAULT '',
    queue_num        integer,
    print_queue_no   text,
    queue_order      integer,
    serial_number    text,
    rsrctype_id      text,
    queue_order_type text,
    call_room_id     text,
    note             text
);

-- What the hospital information system hands over: a message per registration serial number,
-- and the prescription print data.
CREATE TABLE his_message (
    serial_number text PRIMARY KEY,
    msg           text NOT NULL
);

CREATE TABLE his_prescription (
    serial_number   text PRIMARY KEY,
    pati_id         text,
    drug_name       text,
    diagnosis       text,
    total_number    text,
    execution_times text
);
