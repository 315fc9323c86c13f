# Stands in for the FIT SDK file stream.py.
