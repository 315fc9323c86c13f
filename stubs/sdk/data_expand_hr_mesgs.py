# Stands in for the FIT SDK file data_expand_hr_mesgs.py.
