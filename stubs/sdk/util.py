# Stands in for the FIT SDK file util.py.
