// Stands in for the FIT SDK file Array+Additions.swift.
