// Stands in for the FIT SDK file OutputStream.swift.
