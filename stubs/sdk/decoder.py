# Stands in for the FIT SDK file decoder.py.
