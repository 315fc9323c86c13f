# Stands in for the FIT SDK file test_hr_mesg_utils.py.
