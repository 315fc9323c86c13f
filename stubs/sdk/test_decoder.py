# Stands in for the FIT SDK file test_decoder.py.
