// Stands in for the FIT SDK file FIT.swift.
