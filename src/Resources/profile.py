// placeholder profile.py
