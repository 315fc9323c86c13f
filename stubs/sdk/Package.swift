// Stands in for the FIT SDK file Package.swift.
