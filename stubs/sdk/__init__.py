# Stands in for the FIT SDK file __init__.py.
