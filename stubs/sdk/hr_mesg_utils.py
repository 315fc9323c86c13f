# Stands in for the FIT SDK file hr_mesg_utils.py.
