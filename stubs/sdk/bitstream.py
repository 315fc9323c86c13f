# Stands in for the FIT SDK file bitstream.py.
