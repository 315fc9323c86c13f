# Stands in for the FIT SDK file data.py.
