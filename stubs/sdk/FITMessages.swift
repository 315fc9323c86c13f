// Stands in for the FIT SDK file FITMessages.swift.
