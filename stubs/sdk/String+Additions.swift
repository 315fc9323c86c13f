// Stands in for the FIT SDK file String+Additions.swift.
