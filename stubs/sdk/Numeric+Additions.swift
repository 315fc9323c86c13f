// Stands in for the FIT SDK file Numeric+Additions.swift.
