# Stands in for the FIT SDK file test_crc_calculator.py.
