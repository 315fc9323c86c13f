# Stands in for the FIT SDK file crc_calculator.py.
