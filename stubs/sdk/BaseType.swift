// Stands in for the FIT SDK file BaseType.swift.
