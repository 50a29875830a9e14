-- A small sample: two departments, their rooms and doctors, and today's patients.
INSERT INTO department VALUES ('D01', '内科'), ('D02', '外科');
INSERT INTO room VALUES ('1', '内科一诊室', 'D01'), ('2', '内科二诊室', 'D01'), ('3', '外科一诊室', 'D02');
INSERT INTO employee VALUES
    ('1001', '张医生', '123456', '440101198001011234'),
    ('1002', '李医生', '654321', '440101198102025678'),
    ('2001', '王医生', '111111', '440101197903039012');
INSERT INTO employee_department VALUES ('1001', 'D01'), ('1002', 'D01'), ('2001', 'D02');
INSERT INTO room_doctor VALUES ('2', 'D01', '1002'), ('3', 'D02', '2001');

INSERT INTO queue (pati_info_id, pati_info_name, department_id, department_name, room_id, doctor_id, state_id, queue_type_name, queue_num, print_queue_no, queue_order, serial_number, call_room_id) VALUES
    ('10001', '陈一', 'D01', '内科', NULL, NULL, 0, 'A', NULL, NULL, NULL, 'S10001', NULL),
    ('10002', '林二', 'D01', '内科', NULL, NULL, 0, 'A', NULL, NULL, NULL, 'S10002', NULL),
    ('10003', '黄三', 'D01', '内科', NULL, NULL, 1, 'A', 1, 'A001', 1, 'S10003', NULL),
    ('10004', '吴四', 'D01', '内科', NULL, NULL, 2, 'A', 2, 'A002', 2, 'S10004', NULL),
    ('10005', '周五', 'D01', '内科', '2', '1002', 5, 'A', 3, 'A003', 3, 'S10005', '2'),
    ('10006', '徐六', 'D01', '内科', NULL, NULL, 6, 'A', 4, 'A004', 4, 'S10006', NULL),
    ('10007', '孙七', 'D01', '内科', NULL, NULL, 0, 'A', NULL, NULL, NULL, 'S10007', NULL),
    ('10007', '孙七', 'D02', '外科', NULL, NULL, 0, 'B', NULL, NULL, NULL, 'S10008', NULL),
    ('20001', '马八', 'D02', '外科', NULL, NULL, 0, 'B', NULL, NULL, NULL, 'S20001', NULL),
    ('20002', '朱九', 'D02', '外科', NULL, NULL, 1, 'B', 1, 'B001', 1, 'S20002', NULL);

INSERT INTO his_message VALUES
    ('S10001', '请先到一楼收费处缴费'), ('S10002', '请空腹抽血'), ('S10007', '请到二楼候诊'),
    ('S10008', '请到三楼候诊'), ('S20001', '请到三楼候诊');
INSERT INTO his_prescription VALUES ('S10001', 'P10001', '阿莫西林胶囊', '上呼吸道感染', '10', '3');
