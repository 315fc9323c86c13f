// Stands in for the FIT SDK file Field+Additions.swift.
