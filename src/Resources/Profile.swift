// placeholder Profile.swift
